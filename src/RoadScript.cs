/*
 * Scrolls a two-piece road toward +z by leapfrogging: on each fixed step FixedUpdate moves both
 * road objects forward, and once the trailing piece reaches the starting z, Instantiate_track
 * moves the other piece behind it and swaps which index counts as current. Each recycle also
 * raises flags on create_model and on the moved piece's Road_traffic and road_distiguish
 * components, and periodic recycles request a scene change. Speed rises every 50 seconds. The
 * static dead flag stops movement and ends the game two seconds later. Awake must allocate the
 * arrays before Start fills them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[System.Serializable]
public class RoadScript : MonoBehaviour
{
	/// <summary>
	/// Only two road pieces exist, so all index arithmetic below wraps at this count.
	/// </summary>
	private int sizeofroad_instantiate = 2;
	private int sizeofenemy_instantiate = 3;
	public GameObject RoadPrefab;
	public GameObject EnemyPrefab;
	/// <summary>
	/// Distance in z added to each piece on every FixedUpdate call, so speed depends on the physics
	/// step rate; each level-up raises it by 0.1.
	/// </summary>
	private float trackmove_per_frame = 0.8f;
	private int current_track = 1;
	private int new_track = 0;
	private int levelup = 0;
	/// <summary>
	/// Seconds between level-ups, measured from time_temp.
	/// </summary>
	private float levelup_time = 50;
	private float time_temp;
	/// <summary>
	/// Start z of the second piece, and the offset added to a recycled piece's position.
	/// </summary>
	float position_z = -377.6764f;
	private float position_z_starting;
	private int old_track;
	private int camera_dir;
	private int turn_x;
	private int turn_y;
	private bool speed = true;
	private int enemy_instantiate_enable = 0;
	private int enemytime = 1;
	private Transform old_pos;
	/// <summary>
	/// An entry is zeroed at waypoint_nextindex on each recycle; the index returns to 0 at every
	/// level-up.
	/// </summary>
	private int[] waypoint = new int[1000];
	private int waypoint_currentindex;
	private int waypoint_nextindex = 0;
	int scenecount;
	private int scenemaxcount = 6;
	private bool nexttrack = false;
	private GameObject[] road_instantiate;
	private GameObject[] enemy_instantiate ;
	/// <summary>
	/// Static so other scripts can set it; Start clears it because static values outlive a scene
	/// reload.
	/// </summary>
	[System.NonSerialized]
	public static bool dead=false;
	/// <summary>
	/// Holds the time of the last road move, so game over comes two seconds after movement stops.
	/// </summary>
	float time_dead;
	/// <summary>
	/// The check runs before the increment, so the first change fires on the eighth call (count 7
	/// &gt; 6) and later ones on every seventh, since the count restarts at 0 and is then raised to
	/// 1.
	/// </summary>
	public virtual void  SceneViewChange ()
		{
			if (scenecount > scenemaxcount) {
				create_model.changescene = true;
				scenecount = 0;
				nexttrack = true;
			}
			scenecount++;
		}
	/// <summary>
	/// Spawns an enemy into slot 0 ahead of the current piece, turned half around on y. Example:
	/// with the current piece at z 0, z = 1133.0292 - 150 + (0 - 150) = 833.0292.
	/// </summary>
	public virtual void  Instantiate_enemy ()
		{
			enemy_instantiate [0] = (GameObject)Instantiate (EnemyPrefab, new Vector3 (0, 0, -(position_z * 3) - 150 + (road_instantiate [current_track].transform.position.z - 150)), Quaternion.identity);
			enemy_instantiate [0].transform.Rotate (0, 180, 0);
		}
	public virtual int  current_track_position ()
		{
			// Returns 0 while the trailing piece is still below the starting z and 1 once it has
			// reached it.
			return road_instantiate [current_track].transform.position.z < position_z_starting ? 0 : 1;
		}
	public virtual void  Instantiate_track ()
		{
			// Nothing happens until the trailing piece reaches the starting z; then the other
			// piece, far ahead, is moved behind it.
			if (current_track_position() != 0) {
				enemy_instantiate_enable++;
				// Wraps before use, so new_track is always 0 or 1 when indexing.
				if (new_track >= sizeofroad_instantiate) {
					new_track = 0;
				}
				
				// The new z keeps the overshoot: if the current piece is 0.5 past the starting z,
				// the moved piece goes to position_z + 0.5 = -377.1764.
				float tempz = road_instantiate [current_track].transform.position.z;
				float tempz1 = -position_z_starting + tempz ;
				float tempz2 = tempz1 + position_z;
				
				SceneViewChange ();
				create_model.trackdown = true;
				// Only on a scene-change recycle are the create_model track flags raised, picked
				// by which piece is moved.
				if (nexttrack) {
					if (new_track == 1) {			
						create_model.track2 = true;
					}
					if (new_track == 0) {
						create_model.track1 = true;			
					}
					nexttrack = false;
				}
				road_instantiate [new_track].transform.position = new Vector3 (road_instantiate [new_track].transform.position.x, 
                                                road_instantiate [new_track].transform.position.y, tempz2);
				// Pieces 0 and 1 get different flags on the same two components, found by the
				// exact child name and on the piece itself.
				if (new_track == 0) {
					Road_traffic script = (Road_traffic)
					
					(road_instantiate [new_track].transform.FindChild ("static-trafic-1-a").GetComponent (typeof(Road_traffic)));
					script.tracktag = true;
		
		
					road_distiguish script1 = (road_distiguish)
					(road_instantiate [new_track].transform.GetComponent (typeof(road_distiguish)));
					script1.track1 = true;
					print ("newtrack_0");
		
				}
				if (new_track == 1) {
					Road_traffic script = (Road_traffic)
					(road_instantiate [new_track].transform.FindChild ("static-trafic-1-a").GetComponent (typeof(Road_traffic)));
					script.tracktag1 = true;
		
					road_distiguish script1 = (road_distiguish)
					(road_instantiate [new_track].transform.GetComponent (typeof(road_distiguish)));
					script1.track2 = true;
				}
				if (enemy_instantiate_enable >= enemytime) { 
				} 
		
				
							
					
                                
				waypoint [waypoint_nextindex] = 0;
				waypoint_nextindex++;
                                // All indices advance together, so current and new always name
                                // different pieces.
                                current_track++;
				new_track++; 
				old_track++;
	
						
						if (current_track >= sizeofroad_instantiate) {
							current_track = 0;
						} 
						
						if (old_track >= sizeofroad_instantiate) {
							old_track = 0;
						} 
				
           
		}
	}
	public virtual void   Move_track ()
	{
		// Stamps the time of this move for the game-over delay in FixedUpdate.
		time_dead = Time.time;
		int i;
		for (i=0; i<sizeofroad_instantiate; i++) {
			float temp = road_instantiate [i].transform.position.z + trackmove_per_frame;
			road_instantiate [i].transform.position = new Vector3 (road_instantiate [i].transform.position.x, 
                                                road_instantiate [i].transform.position.y, temp); 
		} 		
		
	}
	public virtual void  Start ()
		{
			// Piece 0 starts at the starting z and piece 1 at position_z; current_track = 1 makes
			// piece 1 the trailing one that is watched.
			road_instantiate [0] = (GameObject)Instantiate (RoadPrefab, new Vector3 (0, 0, position_z_starting), Quaternion.identity);
			waypoint [waypoint_nextindex] = 0;
			time_dead = 0;
			dead = false;
			road_instantiate [1] = (GameObject)Instantiate (RoadPrefab, new Vector3 (0, 0, position_z), Quaternion.identity);
			waypoint [waypoint_nextindex] = 0;
	
			enemy_instantiate_enable = 0;
			new_track = 0;
			current_track = 1;
	
			
		}
	public virtual void  Awake ()
		{	
			road_instantiate = new GameObject[sizeofroad_instantiate];
			time_temp = Time.time;
			waypoint_nextindex = 0;
			enemy_instantiate = new GameObject[sizeofenemy_instantiate];
		}

	// The pause key is read here, since FixedUpdate stops while the time scale is 0; after game
	// over, which also stops it, the key still does nothing.
	public virtual void  Update ()
		{
			/*********pause*********/
            if (Input.GetKeyDown("escape") && !collision.gameover){
               GuiX.pausegame = !GuiX.pausegame;
               // Time scale 1 restores normal speed when unpausing.
               if (GuiX.pausegame)Time.timeScale = 0;
               else Time.timeScale = 1;
            }
		}

	public virtual void  FixedUpdate ()
		{
			/***************gameover *************************/
			if (dead) {
				if (Time.time >= time_dead + 2) { 
					collision.gameover = true;
					Time.timeScale =0;
				}
			}
			
			// Every 50 seconds speed rises by 0.1 until a check sees it at 3 or more; that check
			// still adds 0.1, so from 0.8 it ends near 3.1 and then stays there.
			if (Time.time >= time_temp + levelup_time) {

				if (speed) {
					levelup ++;
					if (trackmove_per_frame >= 3) {
						speed = false;
                	
                	}
					trackmove_per_frame += 0.1f;
				} 
				// The timer restarts even after speed has stopped rising.
				time_temp = Time.time;
				waypoint_nextindex = 0;
			} 
	
	/*************create and move track ****************/
			Instantiate_track ();
			// Recycling is still checked when dead, but with no movement the trailing piece does
			// not advance.
			if (!dead)
				Move_track ();
	/*************create and move track end ****************/
		}
}
