/*
 * Draws the hoverboard shop page while MainGUI.BoardBoolean is set. Start loads every texture from
 * Resources/Board, and OnGUI lays them out in the 800 by 1280 design space. The page shows the
 * key, coin and board counts held in Ckey, Ccoin and Cboard, and a price button trades coins for
 * boards. Closing by button or Escape clears BoardBoolean and shows the in-run menu or the main
 * menu, depending on moves.MainMenu.
 */
using UnityEngine;

[System.Serializable]
public class BoardGUI : MonoBehaviour
{
	public GUISkin skin;
	Texture bClose,background;
	public int Swidth=800,Sheight=1280;
	/// <summary>
	/// Counts shown on the page; the buy button changes Ccoin and Cboard, and nothing in this class
	/// stores them elsewhere.
	/// </summary>
	public int Ckey=50,Ccoin=2000000,Cboard=7;
	Texture Bkey,Bkey_count,Bcoin,Bcoin_count,Bbuy_coin,Bboard_count,BBoard_Price,Title,BbuyBoard;
	
	// Use this for initialization
	public virtual void Start ()
	{
		bClose=(Texture)Resources.Load("Board/Close-button_03");
		background=(Texture)Resources.Load("Board/BG_03");
		
		Bkey=(Texture)Resources.Load("Board/Key");
		Bkey_count=(Texture)Resources.Load("Board/Count_Key");
		Bcoin=(Texture)Resources.Load("Board/Coins");
		Bcoin_count=(Texture)Resources.Load("Board/Coins_Count");
		Bbuy_coin=(Texture)Resources.Load("Board/Buy_Coins");
		
		BbuyBoard=(Texture)Resources.Load("Board/Baar_04");
		Bboard_count=(Texture)Resources.Load("Board/Board_Count");
		BBoard_Price=(Texture)Resources.Load("Board/Coin_Price");
		Title=(Texture)Resources.Load("Board/Hoverboard_03");

			
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	public virtual void OnGUI ()
	{	
		if(MainGUI.BoardBoolean==true)
		{
			GuiX.AutoResize(800,1280);
			GUI.DrawTexture(new Rect(0,0,Swidth,Sheight), MainGUI.bg);
			
				GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
					GUI.Box(new Rect(20,80,background.width,background.height), background,skin.customStyles[0]);	
					GUI.DrawTexture(new Rect(5,60,bClose.width,bClose.height), bClose);
					// The empty button sits exactly over the close texture so the picture acts as
					// the button; on click the in-run menu is shown when moves.MainMenu is false,
					// else the main menu.
					if(GUI.Button(new Rect(5,60,bClose.width,bClose.height),"",skin.customStyles[0]))
					{
						MainGUI.BoardBoolean=false;
						if(moves.MainMenu==false)
							MainGUI.GMBoolean=true;
						else
							MainGUI.MainBoolean=true;
					}
					GUI.DrawTexture(new Rect(Swidth-BbuyBoard.width-60,100,BbuyBoard.width,BbuyBoard.height), BbuyBoard);
					// These labels are shifted 50 and 130 pixels right of the bar texture drawn
					// above, so the key and coin counts land on its slots.
					GUI.Button(new Rect(Swidth-BbuyBoard.width-10	,100,BbuyBoard.width,BbuyBoard.height),"" +Ckey,skin.customStyles[4]);
					GUI.Button(new Rect(Swidth-BbuyBoard.width+70,100,BbuyBoard.width,BbuyBoard.height),"" +Ccoin,skin.customStyles[2]);
					
				GUI.BeginGroup(new Rect(90,250,Swidth,400));
					GUI.DrawTexture(new Rect(0,0,Bboard_count.width,Bboard_count.height), Bboard_count);
					GUI.Button(new Rect(0,0,Bboard_count.width,Bboard_count.height),"" +Cboard,skin.customStyles[3]);
					GUI.DrawTexture(new Rect(Bboard_count.width+10,0,Title.width,Title.height), Title);
				
				GUI.EndGroup();		
				
				GUI.BeginGroup(new Rect(100,400,600,900));
				GUILayout.BeginArea(new Rect(0,0,600,900));
				GUILayout.BeginVertical();
				GUILayout.TextArea("Protect yourself from crashing for\n30 seconds",skin.customStyles[1]);
				GUILayout.TextArea("Double tap to activate when\nrunning.",skin.customStyles[1]);
				if(GUILayout.Button(BBoard_Price,skin.customStyles[0]))
				{
					// Each click costs 300 coins for one board, so from the defaults 2000000 and 7
					// one press gives 1999700 and 8.
					Ccoin-=300;
					Cboard++;
				}
				GUILayout.EndVertical();
				GUILayout.EndArea();
				
				
				
				GUI.EndGroup();
				
				GUI.EndGroup();
			
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				MainGUI.BoardBoolean=false;
				if(moves.MainMenu==false)
					MainGUI.GMBoolean=true;
				else
					MainGUI.MainBoolean=true;
			}
		}
	}
	
	public virtual void Main(){}
}
