// Stand-in for the camera-follow script: holds the target that the camera follows; no rendering.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
}
