using UnityEngine;

public class GPAds : MonoBehaviour {
	
	/// <summary>
	/// Clears the video-ad flag each time this gameplay screen loads.
	/// </summary>
	void Awake() {
				AdNetwork.hideAdmob ();
		
				GameConstants.videoAdShown = false;
	}
	
	void Start () {
	
				// Hides the banner again at startup.
				AdNetwork.hideAdmob ();
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
