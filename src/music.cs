/*
 * Each frame starts or stops the music to match the saved music preference, which counts as on
 * when unset.
 */
using System;
using UnityEngine;

[Serializable]
public class music : MonoBehaviour
{
    public AudioSource audioclip;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("music", 1) == 1)
        {
            if (!audioclip.isPlaying)
                audioclip.Play();
        }
        else if (audioclip.isPlaying)
            audioclip.Stop();
    }

    public virtual void Main()
    {
    }
}
