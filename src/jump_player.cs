/*
 * Tracks jump progress in lerpPos, which climbs from 0 to 1 in steps after movements_LR raises
 * normal_jump. It toggles the Jump animator flag along the way and cuts the jump short on game
 * over.
 */
using UnityEngine;

public class jump_player : MonoBehaviour {
	
	public float lerpPos = 1;
	
	public bool jump = false;
	
	//Trajectory speed increment for jump
	private float speed = 0.02f;
	
	
	private CharacterController controller;
	
	public void Start()
	{
		lerpPos = 1;
		controller = GetComponent<CharacterController>();
	}
	
	public void Update()
	{
		if (movements_LR.normal_jump)
		{
			
			if(lerpPos >= 1 )
			{
				// A new jump starts only once the last one has reached 1, so jumps never overlap.
				lerpPos = 0;
				GameObject.Find("Tpose").GetComponent<animation_player>().anim.SetBool("Jump",true);
				
			}
		else
			movements_LR.normal_jump = false;
			
			
			speed = 0.2f;
			
		}

		if(lerpPos > 0.8f )
		{
			GameObject.Find("Tpose").GetComponent<animation_player>().anim.SetBool("Jump",false);
			speed = 0.2f;
		}
		
		if(lerpPos > 0  && collision.gameover == true)
		{
			GameObject.Find("Tpose").GetComponent<animation_player>().anim.SetBool("Jump",false);
			movements_LR.normal_jump = false;
			lerpPos = 1;
		}
		
		// At speed 0.2 each frame adds 0.06, so a jump takes about 17 frames.
		lerpPos = Mathf.Clamp(lerpPos + speed*0.3f,0,1);
		
		
		if( transform.position.y > 3 ){
			Vector3 center = controller.center;
			center.y = transform.position.y-2;
			controller.center = center;
		}
	}
}
