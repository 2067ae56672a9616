/*
 * Shows AdMob interstitial and banner ads whenever this object is enabled, and hides the banner
 * when it is disabled.
 */
using UnityEngine;
using ChartboostSDK;

public class PauseAdOnEnable : MonoBehaviour
{
		void  OnEnable ()
		{
			
				Debug.Log ("Show Ad on enable");

				AdNetwork.showAdMobInterstitial ();

				AdNetwork.showAdMob ();
		}

		void  OnDisable ()
		{
			
				Debug.Log ("Hide Ad on disable");

				AdNetwork.hideAdmob ();
			
		}
}
