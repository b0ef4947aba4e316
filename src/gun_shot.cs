/*
 * Fires while the shared static gun_shot_enable equals 1, spawning smoke and a bullet at this
 * object's position and restarting the shot sound on every such frame.
 */
using System;
using UnityEngine;

[Serializable]
public class gun_shot : MonoBehaviour
{
    [NonSerialized]
    public static int gun_shot_enable;
    [NonSerialized]
    public static bool gun_shot_ready;
    public GameObject bullet_prefab;
    public GameObject smoke_prefab;
    public AudioSource audioclip;

    /// <summary>
    /// Start resets the shared flag, so firing waits until other code sets it to 1.
    /// </summary>
    public virtual void Start() => gun_shot_enable = 0;

    public virtual void Update()
    {
        if (gun_shot_enable != 1)
            return;
        UnityEngine.Object.Instantiate(smoke_prefab, transform.position, Quaternion.identity);
        UnityEngine.Object.Instantiate(bullet_prefab, transform.position, Quaternion.identity);
        audioclip.Play();
    }

    public virtual void Main()
    {
    }
}
