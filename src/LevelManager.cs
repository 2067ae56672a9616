using UnityEngine;

public class LevelManager : MonoBehaviour
{
    // The object that carries failScript; its OnEnable pauses the vehicle and shows the ads.
    public GameObject failScreen;

    public void levelFailed(GameObject cause)
    {
        Debug.Log("Level failed by: " + cause.name);
        failScreen.SetActive(true);
    }
}
