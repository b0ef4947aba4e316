/*
 * Shows the mission set page while MainGUI.MissionBoolean is set. It draws a background and close
 * button, a centred title and header, a pop-up with reward and score pictures and a progress bar,
 * then three mission rows and a shop note. Start loads textures from Resources/Mission, replacing
 * Inspector values for the fields it sets. OnGUI stacks the groups by offsets derived from the
 * title and pop-up heights. The close button returns to the in-run menu or the main menu by
 * moves.MainMenu.
 */
using UnityEngine;

[System.Serializable]
public class MissionGUI : MonoBehaviour
{
	public GUISkin skin;
	Texture bClose,background;
	public int Swidth=800,Sheight=1280;
	public Texture2D bg;
	public Texture Title;
	
	public Texture popUp,reward,scoreMul,progressBarEmpty,progressBarFull;
	public float barDisplay=0.0f;
	
	public Texture button1,button2,button3;
	// Use this for initialization
	public virtual void Start ()
	{
		bClose=(Texture)Resources.Load("Mission/Close-Button_03");
		background=(Texture)Resources.Load("Mission/BG_03");
		Title=(Texture)Resources.Load("Mission/Mission-Set_03");
		popUp=(Texture)Resources.Load("Mission/Pop-up-BG_03");
		reward=(Texture)Resources.Load("Mission/Reward_03");
		scoreMul=(Texture)Resources.Load("Mission/Score_03");
		button1=(Texture)Resources.Load("Mission/BTN-1");
		button2=(Texture)Resources.Load("Mission/BTN-2");
		button3=(Texture)Resources.Load("Mission/BTN-3");
		
		progressBarEmpty=(Texture)Resources.Load("Mission/Process_03");
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
	public virtual void OnGUI ()
	{	
		// AutoResize runs on every pass, even while the page is hidden.
		GuiX.AutoResize(Swidth,Sheight);
			if(MainGUI.MissionBoolean)
			{
				GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
					GUI.Box(new Rect(13,30,background.width,background.height), background,skin.customStyles[0]);	
					
					GUI.DrawTexture(new Rect(5,10,bClose.width,bClose.height), bClose);
					if(GUI.Button(new Rect(5,10,bClose.width,bClose.height),"",skin.customStyles[0]))
					{
						MainGUI.MissionBoolean=false;
						if(moves.MainMenu==false)
							MainGUI.GMBoolean=true;
						else
							MainGUI.MainBoolean=true;
					}
				GUI.EndGroup();
				
				
				GUI.BeginGroup(new Rect(0,35,Swidth,Sheight));
					
					GUI.DrawTexture(new Rect(Swidth/2-Title.width/2,0,Title.width,Title.height), Title);
					
					GUI.Button(new Rect(0,Title.height+10,Swidth-13,50),"Mission Set Number 6",skin.customStyles[1]);
					
					// The pop-up starts 70 pixels below the title's top (the group itself is 35
					// down), leaving room for the 50-pixel header at Title.height+10.
					GUI.BeginGroup(new Rect(0,Title.height+70,Swidth,popUp.height));
						
						GUI.DrawTexture(new Rect(Swidth/2-popUp.width/2,0,popUp.width,popUp.height), popUp);
						
						GUI.DrawTexture(new Rect(75,35,reward.width,reward.height), reward);
						GUI.DrawTexture(new Rect(75,popUp.height/2-50,scoreMul.width,scoreMul.height), scoreMul);	
						
						// The progress bar is centred in the pop-up with its bottom 25 pixels
						// above the pop-up's bottom edge; the label always reads 0% Done.
						GUI.BeginGroup(new Rect(Swidth/2- progressBarEmpty.width / 2,popUp.height-progressBarEmpty.height-25,progressBarEmpty.width,progressBarEmpty.height));
							GUI.Box(new Rect(0,0,progressBarEmpty.width,progressBarEmpty.height), progressBarEmpty,skin.customStyles[0]);
							GUI.Button(new Rect(0,0,progressBarEmpty.width,progressBarEmpty.height),0+"% Done",skin.customStyles[2]);
						GUI.EndGroup();
					
					GUI.EndGroup();
					
					GUI.BeginGroup(new Rect(0,popUp.height+Title.height+150,Swidth,500));
						
						GUI.DrawTexture(new Rect(45,0,button1.width,button1.height), button1);
						GUI.Button(new Rect(0,0,Swidth,button1.height),"Use 1 Hoverboard. "+ 1+ " Left",skin.customStyles[3]);
						
						// Rows step by 20 plus button1.width: with a 100-pixel width the rows
						// start at 0, 120 and 240, and the shop note at 340.
						GUI.DrawTexture(new Rect(45,20+button1.width,button1.width,button1.height), button2);
						GUI.Button(new Rect(0,20+button1.width,Swidth,button1.height),"Pick up 5 Magnets. "+ 5+ " Left",skin.customStyles[3]);
						
						GUI.DrawTexture(new Rect(45,40+button1.width+button1.width,button1.width,button1.height), button3);
						GUI.Button(new Rect(0,40+button1.width+button1.width,Swidth,button1.height),"Beat your own High score.",skin.customStyles[3]);
				
						GUI.Button(new Rect(0,40+button1.width+button1.width+button1.width,Swidth,button1.height),"Mission can be skipped in the shop",skin.customStyles[4]);
						
					GUI.EndGroup();
				
				GUI.EndGroup();
		}
	}
	
	public virtual void Main(){}
}
