/*
 * Public one-line actions for UI events: enabling or disabling a given object, opening the rate-us
 * address or any address, and loading a scene.
 */
using UnityEngine;

public class UIHelper : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetObjectActive(GameObject objectToBeActivated)
	{
		Debug.Log("Activating GameObject: "+objectToBeActivated.name);
		objectToBeActivated.SetActive(true);
	}

	public void setActiveFalse(GameObject objectToBeDeActivated)
	{
		objectToBeDeActivated.SetActive(false);
	}
	public void RateUs()
	{
		Application.OpenURL (GameConstants.rateUsUrl);

	}

	public void OpenUrl(string url)
	{
		Application.OpenURL(url);
	}

	/// <summary>
	/// The two overloads take either a build index or a scene name.
	/// </summary>
	public void loadLevel(int levelNumber)
	{
		Application.LoadLevel(levelNumber);
	}


	public void loadLevel(string levelName)
	{
		Application.LoadLevel(levelName);
	}
}
