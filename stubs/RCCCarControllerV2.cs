// Stand-in for the vehicle controller asset: holds the inputs that the game's scripts set; no physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public float motorInput;
    public float steerInput;
}
