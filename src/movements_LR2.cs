using UnityEngine;

/// <summary>
/// Older form of the controller that moves the whole position, y included, towards endMarker.
/// </summary>
public class movements_LR2 : MonoBehaviour {

	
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
	private float jump_initial;
	private float jump_normal;
	private float jump_high;
	private float jump_grounded_pos;
	private bool normal_jump;
	
	
	 private Transform startMarker;
	 private Vector3 endMarker;
     //used for circulating speed define
	 private float speed;
	 private float journeyLength;
	 public  Transform target; 
	 
	 
	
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
	
	public movements_LR2()
	{
		
		 lane1_position= 14;
		 lane3_position=-14;
		 lane_shift = 13;
		 jump_initial = 2;
		 // Gives jump heights 2, 10 and 20.
		 jump_normal = jump_initial + 8;
		 jump_high = jump_normal + jump_normal;
		
		 speed = 1f;
		 smooth = 5f;
		 comfortZone = 2000.0f;
		 minSwipeDist = 1;
		 maxSwipeTime = 100;
	}
	
	// Use this for initialization
	public void Start ()
	{
		lane_2 = true;
		currentlane = 2;
		transform.position = new Vector3(0,2,transform.position.z);
		
		endMarker = new Vector3(0,2.64f,-7);
	}
	
	public virtual void Smooth_Movements ()
	{
		// Eases x and y together, 30% of the gap per frame.
		transform.position =  Vector3.Lerp(transform.position,endMarker,0.3f);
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
	
	//To lerp Jumps 
	public virtual void Jump_Set()
	{
		// When the peak is reached, sends the target back down to the ground height. The easing
		// never lands exactly on the peak, so it counts from a tenth below it.
		if(transform.position.y >= jump_normal + jump_grounded_pos - 0.1f)
		{
			endMarker.y = jump_grounded_pos + jump_initial;
			normal_jump = false;
		}
	}
	
	public virtual void Update()
	{
		//For Swipe detection and executing the moves accordingly
		if(Input.touchCount > 0 )
		{	
			Swipe_Detect();
		}
		
		Smooth_Movements();
		if(normal_jump)
			Jump_Set();
		
		if(swipeenable)
		{
			
			PositionSwitch();
			//To avoid change after the switch
			swipeenable = false;
		}
	}
	
	public virtual void PositionSwitch()
	{
						
		//For jump Endmarker positions of the player(just 3 and 10 setting easy)
		
		if(move_left)
		{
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
			if(transform.position.y < lane_shift)
			{
				// Jumps set the target height straight to jump_normal.
				endMarker.y = jump_normal;
				normal_jump = true;
				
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
				
			float swipeTime = Time.time - startTime;
			float swipeDist= (touch.position - startPos).magnitude;
			touch_begun = touchphasebegun;
			
			//Must have condition of no end of touch for jump (Multi-Swipe)
			if(touchphasebegun)
			{
				// Needs 0.05 s of movement past minSwipeDist so short jitters are not taken as
				// swipes.
				if((swipeTime > 0.05f && swipeDist > minSwipeDist ))
				{
					
					//Getting direction of the swipe
						float swipeDirection_H = Mathf.Sign(touch.position.x - startPos.x);
						float swipeDirection_V = Mathf.Sign(touch.position.y - startPos.y);
						
						float swipeOffset_H = touch.position.x - startPos.x;
						float swipeOffset_V = touch.position.y - startPos.y;
					
						if(Mathf.Abs(swipeOffset_H) < Mathf.Abs(swipeOffset_V))
						{
							// An exact zero offset on an axis gives no move here, unlike
							// movements_LR.
							if(swipeDirection_V > 0)
								move_up = true;
							else if (swipeDirection_V < 0)
								move_down = true;
						}
				
						if(Mathf.Abs(swipeOffset_H) >= Mathf.Abs(swipeOffset_V))
						{
							if (swipeDirection_H > 0)
								move_right = true;	
							else if (swipeDirection_H < 0)
								move_left = true;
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
			
			maxSwipeTime = Time.time;
			
			touchphasebegun = false;
			
			break;
		}
		
	}
}
