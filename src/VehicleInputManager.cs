/*
 * Holds one motor input value, set by accelerate and brake button events, and copies it to the car
 * controller on this object every frame.
 */
using UnityEngine;

public class VehicleInputManager : MonoBehaviour
{
    private RCCCarControllerV2 carController;
    private float motorInputValue = 0;
    // Use this for initialization
    void Start()
    {
        carController = gameObject.GetComponent<RCCCarControllerV2>();
    }

    // Update is called once per frame
    void Update()
    {
        // Written every frame so the controller keeps receiving the held value: 1 while
        // accelerating, -1 while braking, 0 after either is released.
        carController.motorInput = motorInputValue;
    }

    public void Accelrate(bool accel)
    {
        if (accel)
        {
            Debug.Log("Accelrate car");
            motorInputValue = 1;
        }
        else
        {
            Debug.Log("De-Accelrate car");
            motorInputValue = 0;
        }
    }

    public void Break(bool vehicleBreak)
    {
        if (vehicleBreak)
        {
            Debug.Log("Break car");
            motorInputValue = -1;
        }
        else
        {
            Debug.Log("release break car");
            motorInputValue = 0;
        }
    }
}
