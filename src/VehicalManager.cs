using UnityEngine;

public class VehicalManager : MonoBehaviour
{
    public Vehicle[] vehicles;
    Vehicle currentVehicle;

    /// <summary>
    /// Keeps only the vehicle chosen on the selection screen, before any Start reads isActive.
    /// </summary>
    void Awake()
    {
        for (int i = 0; i < vehicles.Length; i++)
        {
            vehicles[i].isActive = i == GameConstants.SelectedVehicle;
            vehicles[i].gameObject.SetActive(vehicles[i].isActive);
        }
        currentVehicle = vehicles[GameConstants.SelectedVehicle];
    }

    public void PauseCurrentVehical()
    {
        currentVehicle.isActive = false;
        currentVehicle.GetComponent<RCCCarControllerV2>().enabled = false;
    }
}
