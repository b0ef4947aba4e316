/*
 * Runs the in-run screen while MainGUI.GMBoolean is set: a top strip with speed, task, coin and
 * score text, a panel that slides between off-screen and open positions, and a toggle button
 * riding on the panel's lower edge. Start precomputes the button rectangles and starting
 * positions, and each OnGUI pass eases yPos and yPosB toward targets chosen by panelOpen. The
 * panel's four buttons hide the current page and raise the flag of the missions, daily-challenge,
 * board or settings page. Toggling the panel also flips moves.RayBoolean.
 */
using UnityEngine;

/// <summary>
/// In-run HUD with a slide-down menu panel; panelOpen is true while the panel is open.
/// </summary>
[System.Serializable]
public class GameMenu : MonoBehaviour
{
	public GUISkin skin;
	Texture bClose;
	[System.NonSerialized]
	public static float yPos=0,yPosB=0;
	
	public int Swidth=0, Sheight=0;
	[System.NonSerialized]
	public static bool panelOpen=false;
	public int Coins=0,Score=0;
	
	Rect missionRect,challengeRect,boardRect,settingRect,buttonRect01;
	Texture Bmissions,Bchallange,Bboard;
	/// <summary>
	/// Arrow texture for the toggle button; it is swapped between Down and Up each time panelOpen
	/// changes.
	/// </summary>
	[System.NonSerialized]
	public static Texture UD;
	Texture[] Bsetting= new Texture[3];
	
	Texture FbPix;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
		bClose=(Texture)Resources.Load("Close");
		Bmissions=(Texture)Resources.Load("Missions");
		Bchallange=(Texture)Resources.Load("DailyChallanges");
		Bboard=(Texture)Resources.Load("Board");
		
		Bsetting[0]=(Texture)Resources.Load("Settings");
		Bsetting[1]=(Texture)Resources.Load("Board1");
		Bsetting[2]=(Texture)Resources.Load("Close");

		UD=(Texture)Resources.Load("Down");
		
		FbPix=(Texture)Resources.Load("Fb_Pix");
		
		Swidth=800;
		Sheight=1280;
		
		float challengeX=0,boardX=0,settingX=0;
		float ai=1;
		
		
		challengeX=Bmissions.width*ai+20;
		// Right-aligned from the 800-pixel design width: with a 100-pixel settings icon, settingX
		// is 800 - 100 - 55 = 645, and the board button ends 15 pixels left of it.
		boardX=(Swidth-Bsetting[0].width-70-Bboard.width)+0;
		settingX=(Swidth-Bsetting[0].width-55);
		
		missionRect=new Rect(5,5,Bmissions.width*ai,Bmissions.height*ai);
		challengeRect=new Rect(challengeX,5,Bchallange.width*ai,Bchallange.height*ai);
		boardRect=new Rect(boardX,5,Bboard.width*ai,Bboard.height*ai);
		settingRect=new Rect(settingX,5,Bsetting[0].width*ai,Bsetting[0].height*ai);
		
		
		
		
		
		// Closed position: the panel is Sheight-500 = 780 tall, so y = -780 places it just above
		// the top edge, and the toggle strip starts under the top picture.
		yPos=-Sheight+500;
		yPosB=FbPix.height;
		panelOpen=false;

	}
	
	// Update is called once per frame
	// Escape is read once a frame here, not in OnGUI's several passes, so a page that reopens this
	// menu on Escape in OnGUI is not closed again by the same key press.
	public virtual void Update () {
		if(MainGUI.GMBoolean && Input.GetKeyDown(KeyCode.Escape))
		{
			MainGUI.GMBoolean=false;
			MainGUI.MainBoolean=true;
		}
	}
	
	
	public virtual void OnGUI ()
	{
		
		if(MainGUI.GMBoolean)
		{	
			GuiX.AutoResize(Swidth,Sheight);
			if(panelOpen==true)
			{
				// Each pass closes a Time.deltaTime*5 share of the gap, so the slide eases out;
				// OnGUI runs for several events per frame, so this step happens more than once per
				// frame.
				yPos=Mathf.Lerp(yPos, FbPix.height, Time.deltaTime*5);
				yPosB=Mathf.Lerp(yPosB, Sheight-500+FbPix.height, Time.deltaTime*5);
			}
			else 
			{
				yPos=Mathf.Lerp(yPos, -Sheight+500, Time.deltaTime*5);
				yPosB=Mathf.Lerp(yPosB, FbPix.height, Time.deltaTime*5);
				
				// Score rises once per OnGUI pass while the panel is closed, not once per frame.
				Score++;
			}
				
				
				GUI.BeginGroup(new Rect(0,0,Swidth,300));
				
				GUI.TextArea(new Rect(25,5,100,60),"Speed: " +"X2",skin.customStyles[7]);
				GUI.TextArea(new Rect(25,65,100,60),"Task: " +"0/60",skin.customStyles[7]);
				
				GUI.TextArea(new Rect(Swidth-200,5,100,60),"Coins: " + Coins,skin.customStyles[7]);
				GUI.TextArea(new Rect(Swidth-200,65,100,60),"Score: " + Score,skin.customStyles[7]);
				
				GUI.BeginGroup(new Rect(Swidth/2-FbPix.width/2,5,FbPix.width,FbPix.height));
				GUI.DrawTexture(new Rect(0,0,FbPix.width,FbPix.height), FbPix);
				GUI.TextArea(new Rect(5,FbPix.width-90,FbPix.width,FbPix.height),"221046",skin.customStyles[7]);
				
				GUI.EndGroup();
				
				GUI.EndGroup();
				
				GUI.BeginGroup(new Rect(0,yPos,Swidth,Sheight-500));
					GUI.Box(new Rect(20,20,Swidth-40,Sheight-500),"Daily Challenges");
					
					if(GUI.Button(new Rect(5,10,bClose.width,bClose.height), "",skin.customStyles[0]))
					{
						MainGUI.GMBoolean=false;
						MainGUI.MainBoolean=true;
					}
					
					GUI.BeginGroup(new Rect(25,25,Swidth-50,200));
						
						GUI.DrawTexture(missionRect,Bmissions);
						if(GUI.Button(missionRect,"",skin.customStyles[0]))
						{
							// Hides whichever page is current, judged by moves.MainMenu, before
							// raising the missions page flag; the other three buttons follow the
							// same pattern.
							if(moves.MainMenu==false)
								MainGUI.GMBoolean=false;
							else
								MainGUI.MainBoolean=false;
							MainGUI.MissionBoolean=true;
						}
						
						GUI.DrawTexture(challengeRect,Bchallange);
						if(GUI.Button(challengeRect,"",skin.customStyles[0]))
						{
							if(moves.MainMenu==false)
								MainGUI.GMBoolean=false;
							else
								MainGUI.MainBoolean=false;
							MainGUI.DCBoolean=true;
						}
						
						GUI.DrawTexture(boardRect,Bboard);
						if(GUI.Button(boardRect,"",skin.customStyles[0]))
						{
							if(moves.MainMenu==false)
								MainGUI.GMBoolean=false;
							else
								MainGUI.MainBoolean=false;
							MainGUI.BoardBoolean=true;
						}
						
						GUI.DrawTexture(settingRect,Bsetting[0]);
						if(GUI.Button(settingRect,"",skin.customStyles[0]))
						{
							if(moves.MainMenu==false)
								MainGUI.GMBoolean=false;
							else
								MainGUI.MainBoolean=false;
							MainGUI.SettingBoolean=true;
						}
							
					
					GUI.EndGroup();
				
				GUI.EndGroup();
			
			
			GUI.BeginGroup(new Rect(0,yPosB,Swidth,100));
			GUI.DrawTexture(new Rect(Swidth/2-bClose.width/2,10,bClose.width,bClose.height), UD);

		if(GUI.Button(new Rect(Swidth/2-bClose.width/2,10,bClose.width,bClose.height),"",skin.customStyles[0]))
		{
			// Values set here are jump starts; the Lerp above then moves them toward the targets
			// for the new panelOpen state.
			if(panelOpen==false)
			{
				UD=(Texture)Resources.Load("Up");
				yPos=-Sheight+500;
				yPosB=FbPix.height;
				panelOpen=true;
				moves.RayBoolean=false;
				Debug.Log("false");
			}
			else 
			{
				UD=(Texture)Resources.Load("Down");
				yPos=0;
				yPosB=Sheight-500;
				panelOpen=false;
				moves.RayBoolean=true;
				Debug.Log("true");
			}
		}
		GUI.EndGroup();
		}
	}
	
	public virtual void Main(){}
}
