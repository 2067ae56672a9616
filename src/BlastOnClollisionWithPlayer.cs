/*
 * Turns on an explosion object, and an optional explosion camera, when a collider tagged Player
 * first touches this object's collider.
 */
using UnityEngine;

public class BlastOnClollisionWithPlayer : MonoBehaviour
{
    public GameObject explosionCam;
    public GameObject explosion;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision coll)
    {
        Debug.Log("Collided with object(tag): " + coll.collider.tag +
        " and name: " + coll.collider.name);
        if (coll.collider.tag == "Player")
        {
            Explode();
        }

    }

    /// <summary>
    /// Needs explosion to be assigned, while explosionCam may be left empty because it is
    /// null-checked.
    /// </summary>
    void Explode()
    {
        explosion.SetActive(true);

        if (explosionCam != null)
            explosionCam.SetActive(true);
    }
}
