/*
 * Keeps two independent slots of road traffic, one filled from the static groups and one from the
 * moving groups, and swaps the group in a slot whenever tracktag or tracktag1 is set. Start looks
 * up every group by name and parks them all at x 999. On a trigger, Update draws a pattern number
 * that differs from the previous one, and trafic_enable maps it to a group for the matching slot.
 * The old group in that slot is then parked and unparented, and the new one is placed on the road
 * under this object. Each trigger is one-shot and also clears street_enable on main_flow_ctrl_var.
 */
using System;
using UnityEngine;

[Serializable]
public class Road_traffic : MonoBehaviour
{
	
		
	private bool static_road_trafic_1;

	private bool static_road_trafic_2;

	private bool static_road_trafic_3;

	private GameObject bus_orange;

	private GameObject bus_green;

	private GameObject road_blocker;

	private GameObject static_trafic_2;

	private GameObject static_trafic_3;

	private GameObject static_trafic_4;

	private GameObject static_trafic_5;

	private GameObject static_trafic_6;

	private GameObject non_static_trafic_7;

	private GameObject non_static_trafic_8;

	private GameObject non_static_trafic_9;

	private GameObject non_static_trafic_10;

	private GameObject non_static_trafic_11; 

	private GameObject static_trafic_current;

	private GameObject non_static_trafic_current;

	public bool screenshot;

	public bool trafic_pattern_1_enable;

	public bool trafic_pattern_1_disable;

	public bool tracktag;

	public bool tracktag1;

	private int trafic_pattern;

	/// <summary>
	/// True until the first moving-traffic swap; while true there is no earlier group to park, so
	/// Update skips Trafic_pattern_disable. ist_cycle2 does the same for the static slot.
	/// </summary>
	private bool ist_cycle = true;

	private bool ist_cycle2 = true;

	private int old_pattern_value;

	private int old_static_pattern_value;

	public virtual void Start()
	{
		bus_orange = GameObject.Find("bus-orange");
		bus_green = GameObject.Find("bus-green");
		road_blocker = GameObject.Find("road blocker-1");
		static_trafic_2 = GameObject.Find("traffic_static_2");
		static_trafic_3 = GameObject.Find("traffic_static_3");
		static_trafic_4 = GameObject.Find("traffic_static_4");
		static_trafic_5 = GameObject.Find("traffic_static_5");
		static_trafic_6 = GameObject.Find("traffic_static_6");
		non_static_trafic_7 = GameObject.Find("traffic_non_static_6");
		non_static_trafic_8 = GameObject.Find("traffic_non_static_7");
		non_static_trafic_9 = GameObject.Find("traffic_non_static_8");
		non_static_trafic_10 = GameObject.Find("traffic_non_static_6");
		non_static_trafic_11 = GameObject.Find("traffic_non_static_7");
		// Parking every group first means only the groups chosen later appear on the road.
		Trafic_pattern_Initialize();
		// 0 lies outside both random ranges, so the first pick in each slot is accepted at once.
		old_static_pattern_value = 0;
		old_pattern_value = 0;
	}

	public virtual void Static_Trafic_pattern_enable()
	{
		// Parenting here is what traffc_non_static children check; while the link is null they
		// keep resetting to their start z.
		static_trafic_current.transform.position = new Vector3(0f, 0f, -375f);
		static_trafic_current.transform.parent = transform;
	}

	public virtual void Static_Trafic_pattern_disable()
	{
		// Parking at x 999 and detaching makes the group's traffc_non_static children snap back to
		// their starting z.
		static_trafic_current.transform.position = new Vector3(999f, 0f, -375f);
		if (static_trafic_current.transform.parent != null)
		{
			static_trafic_current.transform.parent = null;
		}
	}

	public virtual void Trafic_pattern_enable()
	{
		non_static_trafic_current.transform.position = new Vector3(0f, 0f, -375f);
		non_static_trafic_current.transform.parent = transform;
	}

	public virtual void Trafic_pattern_disable()
	{
		non_static_trafic_current.transform.position = new Vector3(999f, 0f, -375f);
		if (non_static_trafic_current.transform.parent != null)
		{
			non_static_trafic_current.transform.parent = null;
		}
	}

	public virtual void Trafic_pattern_Initialize()
	{
		static_trafic_2.transform.position = new Vector3(999f, 0f, -375f);
		static_trafic_3.transform.position = new Vector3(999f, 0f, -375f);
		static_trafic_4.transform.position = new Vector3(999f, 0f, -375f);
		static_trafic_5.transform.position = new Vector3(999f, 0f, -375f);
		static_trafic_6.transform.position = new Vector3(999f, 0f, -375f);
		non_static_trafic_7.transform.position = new Vector3(999f, 0f, -375f);
		non_static_trafic_8.transform.position = new Vector3(999f, 0f, -375f);
		non_static_trafic_9.transform.position = new Vector3(999f, 0f, -375f);
		non_static_trafic_10.transform.position = new Vector3(999f, 0f, -375f);
		non_static_trafic_11.transform.position = new Vector3(999f, 0f, -375f);
	}

	/// <summary>
	/// Values 1 to 5 set only the static slot and 6 to 10 only the moving slot, so the other slot
	/// keeps its group; any other value changes nothing.
	/// </summary>
	public virtual void trafic_enable()
	{
		switch (trafic_pattern)
		{
		case 1:
			static_trafic_current = static_trafic_2;
			break;
		case 2:
			static_trafic_current = static_trafic_3;
			break;
		case 3:
			static_trafic_current = static_trafic_4;
			break;
		case 4:
			static_trafic_current = static_trafic_5;
			break;
		case 5:
			static_trafic_current = static_trafic_6;
			break;
		case 6:
			non_static_trafic_current = non_static_trafic_7;
			break;
		case 7:
			non_static_trafic_current = non_static_trafic_8;
			break;
		case 8:
			non_static_trafic_current = non_static_trafic_9;
			break;
		case 9:
			non_static_trafic_current = non_static_trafic_10;
			break;
		case 10:
			non_static_trafic_current = non_static_trafic_11;
			break;
		}
	}

	public virtual void Update()
	{
		if (tracktag)
		{
			// The int overload of Random.Range excludes the upper bound, so this yields 1 to 4 and
			// static_trafic_6 is not picked from here.
			trafic_pattern = UnityEngine.Random.Range(1, 5);
			// Rerolls until the pick differs from the last one; e.g. last 3, a roll of 3 is drawn
			// again.
			while (old_static_pattern_value == trafic_pattern)
			{
				trafic_pattern = UnityEngine.Random.Range(1, 5);
			}
			old_static_pattern_value = trafic_pattern;
			if (!ist_cycle2)
			{
				// Has to run before trafic_enable replaces static_trafic_current, or the old group
				// would stay on the road.
				Static_Trafic_pattern_disable();
			}
			trafic_enable();
			Static_Trafic_pattern_enable();
			ist_cycle2 = false;
			tracktag = false;
			main_flow_ctrl_var.street_enable = false;
		}
		if (tracktag1)
		{
			print("tracktag1");
			// Yields 6 to 9, so case 10 is not reached from here.
			trafic_pattern = UnityEngine.Random.Range(6, 10);
			while (old_pattern_value == trafic_pattern)
			{
				trafic_pattern = UnityEngine.Random.Range(6, 10);
			}
			old_pattern_value = trafic_pattern;
			if (!ist_cycle)
			{
				Trafic_pattern_disable();
			}
			trafic_enable();
			Trafic_pattern_enable();
			ist_cycle = false;
			tracktag1 = false;
			main_flow_ctrl_var.street_enable = false;
		}
		// Writes screenshot.png once, then clears the flag.
		if (screenshot)
		{
			Application.CaptureScreenshot("screenshot.png");
			screenshot = false;
		}
	}
}
