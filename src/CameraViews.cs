/*
 * Cycles through a fixed list of cameras, keeping at most one enabled, and enables one only while
 * the linked vehicle is active.
 */
using UnityEngine;

public class CameraViews : MonoBehaviour
{
    public Camera[] views;
    int currentCameraIndex = 0;
    public Vehicle thisVehicle;

    void Start()
    {
        setCurrentCameraActive();

    }

    public void Change()
    {
        currentCameraIndex++;
        // Wraps to the first camera after the last, e.g. with 3 views index 2 becomes 3 and resets
        // to 0.
        if (currentCameraIndex == views.Length)
        {
            currentCameraIndex = 0;
        }
        setCurrentCameraActive();
    }

    void setCurrentCameraActive()
    {
        foreach (Camera c in views)
        {
            c.gameObject.SetActive(false);
        }
        if (thisVehicle && thisVehicle.isActive)
        {
            views[currentCameraIndex].gameObject.SetActive(true);
        }

    }

}
