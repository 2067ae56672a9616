// Stand-in for the Unity engine's value types, with only the members that the scripts use.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Vector2
    {
    }

    public struct Vector4
    {
    }

    public struct Vector2Int
    {
    }

    public struct Color32
    {
    }
}
