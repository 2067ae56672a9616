/*
 * Vehicle selection screen: an index into a list of display spots picks the vehicle, the follow
 * camera aims at that spot, and the left or right button hides at either end of the list. The
 * index is stored in GameConstants.SelectedVehicle on start and after each move.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour
{
    public SmoothFollow ac;
    public int currentVehicle;
    public Transform[] vehcileLocationTransforms;

    public GameObject leftButton, rightButton;

    // Use this for initialization
    void Start()
    {
        GameConstants.SelectedVehicle = currentVehicle;
        SetButtonsActive();
        setAutoCamTarget();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void setAutoCamTarget()
    {
        ac.target = GetCurrentVehicleLocationTransform();
    }

    /// <summary>
    /// currentVehicle must stay within 0 to vehcileLocationTransforms.Length - 1, and it is changed
    /// only by the bounds-checked button methods.
    /// </summary>
    Transform GetCurrentVehicleLocationTransform()
    {
        return vehcileLocationTransforms[currentVehicle];
    }

    void SetButtonsActive()
    {
        if (currentVehicle > 0)
        {
            leftButton.SetActive(true);
        }
        else
        {
            leftButton.SetActive(false);
        }

        // With 4 spots, index 3 hides the right button and index 0 hides the left.
        if (currentVehicle < vehcileLocationTransforms.Length - 1)
        {
            rightButton.SetActive(true);
        }
        else
        {
            rightButton.SetActive(false);
        }
    }

    public void LeftButton()
    {
        if (currentVehicle > 0)
        {
            currentVehicle--;
            setAutoCamTarget();
            SetButtonsActive();
            SelectVehicle();
        }

    }
    public void RightButton()
    {
        if (currentVehicle < vehcileLocationTransforms.Length - 1)
        {
            currentVehicle++;
            setAutoCamTarget();
            SetButtonsActive();
            SelectVehicle();
        }
    }

    public void SelectVehicle()
    {
        GameConstants.SelectedVehicle = currentVehicle;
    }

    public void BackButton()
    {
        Application.LoadLevel(0);
    }
}
