/*
 * Behaviour with empty Start and Update callbacks; it does nothing per frame.
 */
using UnityEngine;

[System.Serializable]
public class sccore : MonoBehaviour
{
    public void Start()
    {



    }
    public void Update()
    {
        
    }
}
