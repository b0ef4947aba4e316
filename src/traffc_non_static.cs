/*
 * Drives a car or bus forward along z each frame while its mesh is rendered, and returns it to its
 * starting z whenever its group is not parented under the road.
 */
using System;
using UnityEngine;


[Serializable]
public class traffc_non_static : MonoBehaviour
{
	public bool bus;

	public bool car;

	private float move_car;

	private float move_bus;

	private float initial_position;

	public traffc_non_static()
	{
		// Steps are scaled by Time.timeScale, not frame time: at timeScale 1 a car gains 0.2 and a
		// bus 0.1 in z per frame.
		move_car = 0.2f;
		move_bus = 0.1f;
	}

	public virtual void Start()
	{
		initial_position = transform.position.z;
	}

	public virtual void Update()
	{
		if (car)
		{
			if (transform.FindChild("Car Ready 100%").transform.FindChild("Line001").renderer.enabled)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + UnityEngine.Time.timeScale * move_car);
			}
			// A null grandparent means Road_traffic has detached the group, so the vehicle snaps
			// back to the z recorded in Start.
			if (transform.parent.transform.parent == null)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, initial_position);
			}
		}
		if (bus)
		{
			if (transform.FindChild("bus").renderer.enabled)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + UnityEngine.Time.timeScale * move_bus);
			}
			if (transform.parent.transform.parent == null)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, initial_position);
			}
		}
	}
}
