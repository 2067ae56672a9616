// Stand-in for the Unity engine's UI slider: only its value.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
