using UnityEngine;
using UnityEngine.UI;

public class SteerSliderHandler : MonoBehaviour {

	private RCCCarControllerV2 carController;
	// Use this for initialization
	void Start () {
		carController = gameObject.GetComponent<RCCCarControllerV2>();
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Takes the Slider itself, so a UI event can pass it directly.
	/// </summary>
	public void OnValueChange(Slider slider)
	{
		carController.steerInput = slider.value;
	}
}
