using UnityEngine;
using System;

[System.Serializable]
public class moves: MonoBehaviour {
	/// <summary>
	/// Static flags shared by the menu pages: MainMenu says whether they were opened from the main
	/// menu rather than the in-run HUD; RayBoolean is cleared while the GameMenu panel is open.
	/// </summary>
	[System.NonSerialized]
 	public static bool MainMenu	 = false;
	[System.NonSerialized]
 	public static bool RayBoolean	 = true;
}
