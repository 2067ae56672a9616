// Stand-in for the Unity engine's colliders, cameras and collision data. Nothing is simulated: the caller says
// what a wheel rests on, and sends OnCollisionEnter or OnTriggerEnter itself.
namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class WheelCollider : Collider
    {
        /// <summary>The collider the wheel rests on, or null while it is in the air.</summary>
        public Collider ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            return ground != null;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Camera : Behaviour
    {
    }
}
