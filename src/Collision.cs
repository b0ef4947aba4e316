using UnityEngine;

/// <summary>
/// Trigger handler on the runner: obstacles end the run and save score and coins, pickups add coins
/// or double the multiplier.
/// </summary>
public class collision : MonoBehaviour {
	
	public AudioSource audioclip;
	public AudioSource audioclip_death;
		
	public GameObject smoke_prefab;
	
		//variable to see if collision occured with a tag collider
	public static bool gameover = false;
	
	public void Start() 
	{	
		// The flag is static, so it outlives a scene reload and must be cleared here for a new
		// run.
		gameover = false;
		// Undo any pause left over from the previous run.
		Time.timeScale = 1;
	}
	
		//function to get the collider object
	void OnTriggerEnter(Collider theCollision) 
	{
		// A run ends once: a second obstacle after death saves nothing again.
		if ((theCollision.gameObject.tag == "bus" || theCollision.gameObject.tag == "enemy") && !RoadScript.dead)
		{
			RoadScript.dead = true;
			GameObject.Find("Tpose").GetComponent<animation_player>().anim.SetBool("Dead",true);
			
			// The best score is only overwritten when beaten, so a lower run keeps the saved one.
			if(GameObject.Find ("Main_flow").GetComponent<GuiX>().Score > PlayerPrefs.GetInt("highscore"))
				PlayerPrefs.SetInt("highscore",GameObject.Find ("Main_flow").GetComponent<GuiX>().Score);
			
			// Coins of this run are added to the saved total, not stored in its place.
			PlayerPrefs.SetInt("coins",GuiX.Coins + PlayerPrefs.GetInt("coins"));
			
			audioclip_death.Play();
			
			
			// Stops lane smoothing on the object named "player", which may not be this object.
			GameObject.Find ("player").GetComponent<movements_LR>().notoccurcollision = false;
			
			if(theCollision.gameObject.tag == "enemy")
			{
				// Only enemies are removed and replaced by smoke; buses stay in place.
				Destroy (theCollision.gameObject);
				Instantiate(smoke_prefab,transform.position,Quaternion.identity);
			}
			
		}//end of collision with BUS
		
		if (theCollision.gameObject.tag == "road blocker" && !RoadScript.dead)
		{
			RoadScript.dead = true;
			GameObject.Find("Tpose").GetComponent<animation_player>().anim.SetBool("Dead",true);
			if(GameObject.Find ("Main_flow").GetComponent<GuiX>().Score > PlayerPrefs.GetInt("highscore"))
				PlayerPrefs.SetInt("highscore",GameObject.Find ("Main_flow").GetComponent<GuiX>().Score);
			PlayerPrefs.SetInt("coins",GuiX.Coins + PlayerPrefs.GetInt("coins"));
			
			audioclip_death.Play();
			// Unlike the bus branch, this turns off smoothing on this same object.
			gameObject.GetComponent<movements_LR>().notoccurcollision = false;
			
		}//end of collision with road blocker
		
		
		if(theCollision.gameObject.name == "coin")
		{
			GuiX.Coins++;
			// The coin object is only hidden, not destroyed, so coins_script can show it again
			// later.
			theCollision.gameObject.transform.FindChild("Coins").transform.FindChild("Circle001").renderer.enabled = false;
			
			audioclip.Play ();
		}//end of Coin script
		
		if(theCollision.gameObject.tag == "multiplier")
		{
			// Each pickup doubles the multiplier: 1, 2, 4, 8 and so on.
			GuiX.multiplier *= 2;
			audioclip.Play ();
			GuiX.multiplier_count = true;
			
			// Removed at once so one pickup cannot double twice.
			Destroy(theCollision.gameObject);	
		}
	}//end of trigger function
	
}//end of class
