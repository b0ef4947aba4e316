/*
 * Destroys its own GameObject once its parent's world z reaches 370 or more.
 */
using System;
using UnityEngine;


[Serializable]
public class TrafficCleanup : MonoBehaviour
{
	public virtual void Update()
	{
		if (transform.parent.transform.position.z >= 370)
		{
			Destroy(gameObject);
		}
	}
}
