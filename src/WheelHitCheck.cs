/*
 * Parking check: each frame it tests whether all wheel colliders under this object are on ground
 * tagged tagForHit, and while they are it counts down from parkingTime and shrinks a time bar.
 * Leaving that ground resets the countdown and hides the bar, and a delayed check enables
 * objectToEnale if the wheels are still on it after parkingTime seconds.
 */
using UnityEngine;
using System.Collections;

public class WheelHitCheck : MonoBehaviour {

    public WheelCollider[] wheelsColliders;
    public string tagForHit = string.Empty;
    public bool hitTest;
    float timer;
    public float parkingTime = 5;

    public GameObject timeBar;

    public GameObject objectToEnale;
	// Use this for initialization
	void Start ()
    {
        timer = parkingTime;
        GetWheelCOllidersInHerericy();

	}
	
	// Update is called once per frame
	void Update ()
    {
        // hitTest ends true only if every wheel hit tagged ground; the first wheel that misses
        // sets it false and stops the loop. With no wheels, it keeps its last value.
        foreach (WheelCollider wc in wheelsColliders)
        {
            WheelHit hit = getWheelHit(wc);
            if (hit.collider != null && hit.collider.tag == tagForHit)
            {
                hitTest = true;
            }
            else
            {
                hitTest = false;
                break;
            }
        }

        if (hitTest)
        {
            timeBar.SetActive(true);
            timer -= Time.deltaTime;
            if (timer > 0)
            {
                // Bar width is the remaining fraction, e.g. 2.5 of 5 seconds left gives 0.5.
                timeBar.transform.localScale = new Vector3(timer / parkingTime, 1, 1);
            }
            StartCoroutine(checkAfterDelay(parkingTime));
        }
        else
        {
            timer = parkingTime;
            timeBar.SetActive(false);
        }
         
	}

    IEnumerator checkAfterDelay(float delay)
    {
        yield return new WaitForSeconds(delay);

        if (hitTest)
        {
            Debug.Log("YAY SUCCESS");
            if(objectToEnale)
            {
                objectToEnale.SetActive(true);
            }
        }
        else
        {
            timer = parkingTime;
            timeBar.SetActive(false);
        }
        
    }

    WheelHit getWheelHit(WheelCollider wc)
    {
        WheelHit hit;
        if (wc.GetGroundHit(out hit))
        {
            Debug.Log("WheelName:"+wc.name+"  WheelHitting:"+hit.collider.name);           
        }
        return hit;
    }

    void GetWheelCOllidersInHerericy()
    {
        wheelsColliders = transform.GetComponentsInChildren<WheelCollider>();
    }
}
