using UnityEngine;

/// <summary>
/// Reads swipes and turns them into lane shifts and jump requests for the runner.
/// </summary>
public class movements_LR : MonoBehaviour {

	
	//Movements variables
	private bool move_left;
	private bool move_right;
	private bool move_up;
	private bool move_down;
	
	
	//Variables later for the moves update to avoiode repetition and allow to do multiple swipes at once
	private bool lane_1;
	private bool lane_2;
	private bool lane_3;
	
	//for current swipe motion
	private int currentlane;
	
	//To store the lane shifts
	 private int lane1_position;
	 private int lane3_position;
	 private int lane_shift;
	 private int lane2_position;
	
	//for no multiple swipe detection
	 private bool touchphasebegun;
	 private bool swipeenable;
	 
	 
	 //Keep track of direction transform update
	 private float temp_position;
	
	//for jump
	public static bool normal_jump = false;
	
	
	 private Vector3 endMarker;
     //used for circulating speed define
	 private float speed;
	 private float journeyLength;
	 
	 
	 
	
	 private float smooth;
	
	 //For swipe
	 private float startTime;
	 public Vector2 startPos;
	 public bool couldBeSwipe;
	 public float comfortZone; // to deal with smooth movements where there is a breakage even when finger still on screen
	 public float minSwipeDist;
	 public float maxSwipeTime;
	 
	//the last tilt reading, and whether the current touch can still make a swipe
	 public static float tilt_value;
	 public static bool touch_begun;
	
	//Transform update per cycle of lane switch
	private float transform_position_per_cycle = 0.3f;
	
	//to check is player is grounded
	private bool isgrounded = false;
	private Vector3 moveDirection = Vector3.zero;
	
	//to used to reset position back to normal after smooth jump	
	private bool jump_enable = false;


	
	//enable or disable the touch controls based upon the stopping of the game when the user recieves a tag collider
	public bool notoccurcollision = true;
	
	
	//to be played on the player always
	private GameObject player;
	
	
	private Animator anim;
	private AnimatorStateInfo anim_state;
	
	private int jump_anim;
	
	private float lerpPos;
	
	//For normal jump
		private float trajectoryHeight=7f;
	
	
	//To sense click for laptop testing
	public bool temwp = false;
	
	float speedjump = 1;
	
	private GameObject jump_player;
	
	
	
	public bool moveR = false;
	public bool moveL = false;

	public int startTouchTime;

	public movements_LR()
	{
		 // Lanes sit 13 apart at x -13, 0 and 13; the 14 values are not read in the code shown.
		 lane1_position= 14;
		 lane3_position=-14;
		 lane_shift = 13;
		 speed = 2f;
		 smooth = 5f;
		 comfortZone = 2000.0f;
		 minSwipeDist = 2;
		 maxSwipeTime = 100;
	}

	// Use this for initialization
	public void Start ()
	{
		// Swipes are ignored for the first two seconds after start.
		startTouchTime = (int)Time.time;
		lane_2 = true;
		currentlane = 2;
		jump_enable = false;
		
		//for mid
		transform.position = new Vector3(0,2,transform.position.z);
		
		// Target the runner eases towards; only x is used by Smooth_Movements here.
		endMarker = new Vector3(0,2.64f,-7);
		
		transform_position_per_cycle = 0.3f;
		
		
		
		moveDirection.x = transform.position.x;
		moveDirection.y = transform.position.y;
		moveDirection.z = transform.position.z;
		
		this.jump_player = GameObject.Find("RL_Hips");
		
		notoccurcollision = true;
		// Square in the upper right, one fifth of the screen width across; touches starting inside
		// it are not read as swipes.
		FireButtonRect = new Rect(Screen.width - Screen.width/5 , Screen.height - Screen.height*0.75f-Screen.width/5 ,  Screen.width/5, Screen.width/5);
		player = GameObject.Find("Tpose");
		
		jump_anim = player.GetComponent<animation_player>().Jump_anim;
	}
	
	public virtual void Smooth_Movements ()
	{
		Vector3 position = transform.position;
		// Covers 40% of the remaining gap each frame, e.g. from 0 to 13: 5.2, then 8.3, then 10.1.
		position.x = Mathf.Lerp(position.x,endMarker.x,0.4f);
		transform.position = position;
		// Clamps overshoot so x stays within -13..13.
		if(transform.position.x > lane_shift)
		{
			Vector3 clamped = transform.position;
			clamped.x = lane_shift;
			transform.position = clamped;
		}
		if(transform.position.x < -lane_shift)
		{
			Vector3 clamped = transform.position;
			clamped.x = -lane_shift;
			transform.position = clamped;
		}
	}
		
	public virtual void Update()
	{
		// normal_jump lasts one frame at most: raised at the end of one Update, it is seen by
		// jump_player in the next frame before this clears it.
		if(normal_jump)
			normal_jump = false;
		moveDirection.x = 0;
		moveDirection.z = 0;
		
		if(Input.touchCount > 0 )
		{	
			// The touch is read only when it falls outside the button rectangle.
			if(Time.time > startTouchTime + 2)
			if(!FireButtonRect.Contains(Input.GetTouch(0).position))
				Swipe_Detect();
		}
		
		// Lane easing stops once a collision has cleared this flag.
		if(notoccurcollision)
			Smooth_Movements();
		
		// Applies at most one swipe per frame, then waits for the next.
		if(swipeenable)
		{
			PositionSwitch();
			swipeenable = false;
		}
		
		//Press condition (not swipe) for debugging in Laptop
		if(temwp)
		{
			normal_jump = true;
			player.GetComponent<animation_player>().anim.SetBool("Jump",true);
		}
		// moveR and moveL are one-shot triggers that are cleared as soon as they are used.
		if (moveR)
		{
			move_right = true;
			moveR = false;
			PositionSwitch();	
		}
		if (moveL)
		{
			move_left = true;
			moveL = false;
			PositionSwitch();
		}

		
		
		//Stop of Jump shifts fro Trajectory
		if(player.GetComponent<animation_player>().currentBaseState.nameHash == jump_anim)
		{
			normal_jump = false;
			player.GetComponent<animation_player>().anim.SetBool("Jump",false);
		}
		
		
		if (jump_enable)
		{			
			normal_jump = true;
			player.GetComponent<animation_player>().anim.SetBool("Jump",true);
			
			jump_enable = false;
		}
	}
	
	public virtual void PositionSwitch()
	{
		//For jump Endmarker positions of the player(just 3 and 10 setting easy)
		
		if(move_left)
		{
			// Left adds to x and right subtracts, so the left lane is at +13.
			if(endMarker.x < lane_shift)
				endMarker.x = endMarker.x + lane_shift;
			
			move_left = false;	
		}
		
		if(move_right)
		{
			if(endMarker.x > -lane_shift)	
				endMarker.x = endMarker.x - lane_shift;
			
			move_right = false;		
		}
		
		if(move_up)
		{
			// Compares the height against the lane width, 13, as its limit.
			if(transform.position.y < lane_shift)
			{
				transform_position_per_cycle = 0.4f;
				jump_enable = true;
			}
			move_up = false;
		}
		
		if(move_down)
		{
			if(transform.position.y > 2)
				endMarker.y = 2;
			move_down = false;
		}
	}

	//To detect the swipe provided in the mobile touch scree
	
	
	
	public Rect FireButtonRect; 
	
	
	/// <summary>
	/// Reads only the first touch; one swipe is taken per touch until it is lifted.
	/// </summary>
	public virtual void Swipe_Detect()
	{
		//Input Detect
		Touch touch = Input.GetTouch(0);
		
		switch (touch.phase)
		{
			case TouchPhase.Began:
				couldBeSwipe = true;
			
				startPos = touch.position;
			
				touchphasebegun = true;

			touch_begun = touchphasebegun;

				startTime = Time.time;
			
			
			break;	
			
			
			case TouchPhase.Moved:
				
			float swipeDist= (touch.position - startPos).magnitude;
			touch_begun = touchphasebegun;
			
			//Must have condition of no end of touch for jump (Multi-Swipe)
			if(touchphasebegun)
			{
				if(swipeDist > minSwipeDist)
				{
					
					//Getting direction of the swipe
						float swipeDirection_H = Mathf.Sign(touch.position.x - startPos.x);
						float swipeDirection_V = Mathf.Sign(touch.position.y - startPos.y);
						
						float swipeOffset_H = touch.position.x - startPos.x;
						float swipeOffset_V = touch.position.y - startPos.y;
					
						// The larger axis wins; a tie counts as horizontal.
						if(Mathf.Abs(swipeOffset_H) < Mathf.Abs(swipeOffset_V))
						{
							if(swipeDirection_V >=0)
								move_up = true;
							else if (swipeDirection_V < 0)
								move_down = true;
						}
				
						if(Mathf.Abs(swipeOffset_H) >= Mathf.Abs(swipeOffset_V))
						{
							if (swipeDirection_H >= 0)
							{
								move_right = true;	
							}
							else if (swipeDirection_H < 0)
							{
								move_left = true;	
							}
						}
					//For one swipe per jump
					touchphasebegun = false;
					swipeenable = true;
					
					}
				}
				//Break
			break;	
				
			case TouchPhase.Stationary:
				//To break is swipe is incomplete , for anti-obstruction
				couldBeSwipe = false;
			
			break;	
			
			case TouchPhase.Ended:
			
			// A tap that never moved overwrites maxSwipeTime with the current time.
			if(startPos == touch.position)
				maxSwipeTime = Time.time;
			
			touchphasebegun = false;
			
			break;
		}
	}
}
