using UnityEngine;
using UnityEngine.UI;

public class SteerSliderHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Takes the Slider itself, so a UI event can pass it directly.
	/// </summary>
	public void OnValueChange(Slider slider)
	{
	}
}
