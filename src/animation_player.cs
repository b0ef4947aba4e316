/*
 * Drives a character Animator's Fire state from two flags: the static fire, honored only while the
 * Run state plays, and the per-instance firetemp. Starting a shot sets the Fire parameter and
 * zeroes gun_shot.gun_shot_enable; once the Fire state is reached the flags clear and that counter
 * is raised on each frame the state lasts.
 */
using UnityEngine;

[System.Serializable]
public class animation_player : MonoBehaviour {

	public Animator anim;
    	[System.NonSerialized]
	public static bool fire;
	public bool firetemp=false;
	/// <summary>
	/// Hashes of full state paths, compared with the nameHash of layer 0's current state.
	/// </summary>
	int Run_anim = Animator.StringToHash("Base Layer.Run01");
	int Dead_anim = Animator.StringToHash("Base Layer.Dead");
	int Fireanim = Animator.StringToHash("Base Layer.Fire");
	public int Jump_anim = Animator.StringToHash("Base Layer.Jump");
	public AnimatorStateInfo currentBaseState ;
	
	// Use this for initialization
	public virtual void Start () {
		anim =GetComponent("Animator") as Animator;
		anim.SetBool("Fire",false);
		anim.SetBool("Jump",false);
		anim.SetBool("Dead",false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		 currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		
		// Parsed as (fire && in Run) || firetemp, so firetemp starts a shot from any state.
		if (fire &&(currentBaseState.nameHash ==Run_anim) ||  firetemp ){
				anim.SetBool("Fire" , true);
				fire=true;
			gun_shot.gun_shot_enable=0;
			}
		
		if (currentBaseState.nameHash ==Fireanim) {
			anim.SetBool("Fire" , false);
			firetemp=false;
			fire=false;
			// print shows the value before the increment.
			print(gun_shot.gun_shot_enable++);
		      }	
		}
}
