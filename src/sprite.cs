/*
 * Animates a material across a horizontal sprite sheet by stepping a tile index back and forth
 * between 0 and 9 at framesPerSecond, and moves the object with the arrow keys, both only while it
 * counts as visible.
 */
using System;
using UnityEngine;

[Serializable]
public class sprite : MonoBehaviour
{	
	public float framesPerSecond;
	
	int framescount;
	
	int lastframe;
	
	int index;
	
	Vector2 offset;
	
	Vector2 size;

	int count;

	public int uvAnimationTileX;
	
	public int uvAnimationTileY;

	private bool indexincrment;

	private bool indexdecrment;
	
	Texture texture;

	public int texture_change;

	public Material thisMaterial;
	
	public bool checkForVisiblity;
	
	public MeshRenderer thisRendere;
	

	public sprite()
	{
		framesPerSecond = 10f;
		lastframe = framescount;
		uvAnimationTileX = 10;
		uvAnimationTileY = 1;
	}

	public virtual void Update()
	{
		bool visible;

		// Runs once: the counter moves on to 2, so later frames skip the texture swap.
		if(texture_change == 1)
		{
			Resources.UnloadAsset(texture);
			texture = (Texture)Resources.Load("sprites/player/10-20");
			thisMaterial.mainTexture = texture;
			texture_change++;
			index = 0;
			offset = new Vector4(0, 0, 0, 0);
		}
		
		if (checkForVisiblity)
		{
			visible = thisRendere.isVisible;
		}
		else
		{
			visible = true;
		}
		if (visible)
		{
			// Whole frames elapsed since start; e.g. at 10 fps, time 2.37 gives 23, so index
			// changes at most once per tenth of a second.
			framescount = (int)(Time.time * framesPerSecond);
			if (framescount != lastframe)
			{
				lastframe = framescount;
				// The bounds are fixed at 0 and 9, so index runs 0, 1, ... 9, 8, ... 0 and
				// repeats.
				if(index == 0 ){
					indexincrment = true;
					indexdecrment = false;

				}
				if(index == 9 ){
					indexdecrment = true;
					indexincrment = false;
				}
				if(indexincrment)
					index++;
				if(indexdecrment)
					index--;
			}

			index %= uvAnimationTileX * uvAnimationTileY;
			Vector2 size = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
			int uIndex = index % uvAnimationTileX;
			int vIndex = index / uvAnimationTileX;
			// With the default 10 by 1 sheet, size is (0.1, 1) and index 3 gives offset (0.3, 0).
			Vector2 offset = new Vector2(uIndex * size.x, 1f - size.y - vIndex * size.y);
			print(index);
			// Applies the offset on eleven frames (count 0 to 10), then skips one frame while
			// count resets.
			if (count <= 10)
			{
				thisMaterial.SetTextureOffset("_MainTex", offset);
				thisMaterial.SetTextureScale("_MainTex", size);
				count++;
			}
			else
			{
				count = 0;
			}

			// Up raises y by 2; left adds 1 to x and right subtracts 1.
			if(Input.GetKeyDown("up")){
				transform.position = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z);
			}
			if(Input.GetKeyDown("left")){
				transform.position = new Vector3(transform.position.x + 1, transform.position.y, transform.position.z );
			}
			if(Input.GetKeyDown("right")){
				transform.position = new Vector3(transform.position.x - 1, transform.position.y, transform.position.z );
			}

		}
	}

	public virtual void Main()
	{
		count = 0;
	}
}
