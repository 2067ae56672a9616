using UnityEngine;
using ChartboostSDK;

public class MMAds : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
				AdNetwork.loadAdNetwork ();
		}
	/// <summary>
	/// Shows the banner and an interstitial on every enable, not once per load.
	/// </summary>
	void OnEnable(){
				AdNetwork.showAdMob ();
				Chartboost.showInterstitial (CBLocation.Default);
		
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
