/*
 * Deactivates every direct child of this object on each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class traffic_main : MonoBehaviour
{
	public virtual void Update()
	{
		foreach (Transform child in transform)
		{
			child.active = false;
		}
	}
}
