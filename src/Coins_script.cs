using UnityEngine;

/// <summary>
/// Shows a hidden coin again after it has stayed hidden for just over 100 frames.
/// </summary>
public class coins_script : MonoBehaviour {
	
	
private int count;
	
	// Update is called once per frame
	public void Update () {


		//To reset the coins back again in the next spawn
			if(!renderer.enabled)
			count++;
		
		// The count is per frame, so the real delay depends on the frame rate.
		if(count >100)
		{
			renderer.enabled = true;
			count = 0;
		}
	}//end of Update
	
}//end of class
