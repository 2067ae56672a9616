using UnityEngine;

public class WaterTrigger : MonoBehaviour {

    public LevelManager lvlMgr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("WaterTrigger tag:" + other.tag);
        // Only colliders tagged Player fail the level; the water object is passed as the cause.
        if (other.tag == "Player")
        {
            lvlMgr.levelFailed(gameObject);
        }
    }
}
