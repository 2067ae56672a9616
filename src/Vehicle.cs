/*
 * One flag; VehicalManager sets it in Awake, clears it on pause.
 */
using UnityEngine;

public class Vehicle : MonoBehaviour
{
    public bool isActive;
}
