/*
 * Shows the daily-challenge page while MainGUI.DCBoolean is set: a background, a centred title, a
 * panel with the next-challenge text, a row of four day rewards and the fifth day drawn alone near
 * the bottom. Start loads the textures and fixes the design size at 800 by 1280. OnGUI passes that
 * size to GuiX.AutoResize and uses it for every centring. The close button and Escape return to
 * the in-run menu or the main menu depending on moves.MainMenu.
 */
using UnityEngine;

[System.Serializable]
public class DailyChallengesGUI : MonoBehaviour
{
	public GUISkin skin;
	Texture bClose,bg,Title,Today,Day2,Day3,Day4,Day5,NextChallenge;
	[System.NonSerialized]
	public static float yPos=0,yPosB=0;
	/// <summary>
	/// Start sets these to 800 and 1280, replacing any Inspector values.
	/// </summary>
	public int Swidth=0, Sheight=0;
	// Use this for initialization
	public virtual void Start ()
	{
		bClose=(Texture)Resources.Load("DailyChallenge/Close-Button_01");
		bg=(Texture)Resources.Load("DailyChallenge/BG_03");
		Title=(Texture)Resources.Load("DailyChallenge/Daily-Challenge_03");
		NextChallenge=(Texture)Resources.Load("DailyChallenge/NextChallenge");
		
		Today=(Texture)Resources.Load("DailyChallenge/Today");
		Day2=(Texture)Resources.Load("DailyChallenge/Day2");
		Day3=(Texture)Resources.Load("DailyChallenge/Day3");
		Day4=(Texture)Resources.Load("DailyChallenge/Day4");
		Day5=(Texture)Resources.Load("DailyChallenge/Day5");
		
		Swidth=800;
		Sheight=1280;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnGUI ()
	{
		if(MainGUI.DCBoolean==true)
		{
			GuiX.AutoResize(Swidth,Sheight);
			GUI.DrawTexture(new Rect(0,0,Swidth,Sheight), MainGUI.bg);
			
			GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
				GUI.Box(new Rect(3,49,bg.width,bg.height), bg,skin.customStyles[0]);	
				
				GUI.DrawTexture(new Rect(0,15,bClose.width,bClose.height), bClose);
				if(GUI.Button(new Rect(0,15,bClose.width,bClose.height),"",skin.customStyles[0]))
				{
					MainGUI.DCBoolean=false;
					if(moves.MainMenu==false)
						MainGUI.GMBoolean=true;
					else
						MainGUI.MainBoolean=true;
				}
				
				// Centring uses integer halves: a 500-pixel-wide title gets x = 400 - 250 = 150.
				GUI.DrawTexture(new Rect(Swidth/2-Title.width/2,105,Title.width,Title.height), Title);
				
				
				GUI.BeginGroup(new Rect(Swidth/2-NextChallenge.width/2,235,NextChallenge.width,NextChallenge.height));
				GUI.DrawTexture(new Rect(0,0,NextChallenge.width,NextChallenge.height), NextChallenge);
				
				GUILayout.BeginArea(new Rect(0,0,NextChallenge.width,NextChallenge.height));
				GUILayout.BeginVertical();
				GUILayout.Button("Next Challenge in",skin.customStyles[1]);
				// Left-to-right string concatenation turns these constants into the text 12:00:49.
				GUILayout.Button("" +12 +":" +0 +0 +":" +49,skin.customStyles[1]);
				GUILayout.Button("Come Back And Win:",skin.customStyles[1]);
				GUILayout.EndVertical();
				GUILayout.EndArea();
				GUI.EndGroup();
				
				// The day row starts 300 pixels plus one panel height down, below the
				// next-challenge panel, which starts at 235.
				GUI.BeginGroup(new Rect(Swidth/2-NextChallenge.width/2,300+NextChallenge.height,NextChallenge.width,500));
				GUILayout.BeginArea(new Rect(0,0,NextChallenge.width,NextChallenge.height));
				GUILayout.BeginHorizontal();
				GUILayout.Button(Today,skin.customStyles[0]);
				GUILayout.Button(Day2,skin.customStyles[0]);
				GUILayout.Button(Day3,skin.customStyles[0]);
				GUILayout.Button(Day4,skin.customStyles[0]);
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
				GUI.EndGroup();
				// Day five is centred horizontally, with its bottom edge 90 pixels above the
				// design height.
				GUI.DrawTexture(new Rect(Swidth/2-Day5.width/2,Sheight-Day5.height-90,Day5.width,Day5.height), Day5);
			GUI.EndGroup();
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				MainGUI.DCBoolean=false;
				if(moves.MainMenu==false)
					MainGUI.GMBoolean=true;
				else
					MainGUI.MainBoolean=true;
			}
		}
	}
	
	public virtual void Main()
	{}
}
