/*
 * Holds one static flag, street_enable, starting true, for other scripts to read.
 */
using UnityEngine;
using System;

[System.Serializable]
public class main_flow_ctrl_var: MonoBehaviour {
	[System.NonSerialized]
 	public static bool street_enable	 = true;
}
