/*
 * Component with no fields or callbacks, so attaching it has no effect.
 */
using UnityEngine;

[System.Serializable]

public class slider_script : MonoBehaviour
{
}
