/*
 * Holds track flags that StreetSceneSwitcher reads and clears after handling them.
 */
using UnityEngine;


[System.Serializable]

public class road_distiguish : MonoBehaviour
{
    public bool track1;
    public bool track2;

    public bool track_out;
}
