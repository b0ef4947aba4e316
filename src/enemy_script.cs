using UnityEngine;

[System.Serializable]
public class enemy_script : MonoBehaviour
{
	/// <summary>
	/// Cleared by a player bullet that knocks this enemy out.
	/// </summary>
	public bool notkilled = true;
}
