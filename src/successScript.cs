/*
 * Success dialog: when enabled, it pauses the current vehicle and shows ads; back loads scene 0
 * and next advances the saved level number.
 */
using UnityEngine;
using ChartboostSDK;

public class successScript : MonoBehaviour {
    public DialogButton next,back;
    public VehicalManager vmgr;
    // Use this for initialization
    void Start ()
    {
        if(next)
            next.TouchDown_Click_Event += nextLevel;
        if(back)
			back.TouchDown_Click_Event += backAction;
    }

    void OnEnable()
    {

        vmgr.PauseCurrentVehical();
        Chartboost.showInterstitial(CBLocation.Default);
        AdNetwork.showAdMob();
    }
	
	// Update is called once per frame
	void Update () {

	}

    public  void nextLevel(GameObject sender)
    {
        // Adds one to the saved level and wraps past 10 to 1, e.g. saved 10 gives 11, which is
        // stored as 1; a missing key reads as 0, giving 1.
        int currentLevel = PlayerPrefs.GetInt(GameConstants.keyForLevel) + 1;

        if (currentLevel > 10)
        {
            currentLevel = 1;
        }

        PlayerPrefs.SetInt(GameConstants.keyForLevel, currentLevel);
        PlayerPrefs.Save();
    }

	void backAction(GameObject sender)
	{
		Application.LoadLevel(0);
	}
}
