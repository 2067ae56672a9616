/*
 * Failure dialog: when enabled, it pauses the current vehicle and shows ads, and its restart and
 * back buttons load scenes 2 and 1.
 */
using UnityEngine;

public class failScript : MonoBehaviour
{
    public DialogButton restart, back;
    public VehicalManager vmgr;
    // Use this for initialization
    void Start()
    {
        // Each button is optional, and its handler is attached once in Start.
        if (restart)
            restart.TouchDown_Click_Event += restartAction;
        if (back)
            back.TouchDown_Click_Event += backAction;

    }

    void OnEnable()
    {

        vmgr.PauseCurrentVehical();
        AdNetwork.showAdMobInterstitial();
        AdNetwork.showAdMob();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void restartAction(GameObject sender)
    {
        Application.LoadLevel(2);
    }

    void backAction(GameObject sender)
    {
        Application.LoadLevel(1);
    }
}
