/*
 * Draws an 800 by 1280 menu with Unity's immediate-mode GUI: a main screen with a play button, an
 * animated character, settings and guide buttons, plus a two-page guide, a settings page and a
 * quit dialog toggled by Escape. Start loads the textures from Resources and restores the saved
 * volume. While MainBoolean is set, each OnGUI pass starts DrawMenu, which runs synchronously up
 * to its first yield and draws whichever screens their flags enable. Button handlers switch
 * screens by flipping those flags, so the next pass draws the new screen. Pressing play hands off
 * to LoadLevelWithProgress, which feeds async load progress into the bar that later passes draw.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainGUI : MonoBehaviour
{
	public int i; //MUST be accessible
    Texture Bfriends;
    Texture Bme;
    Texture Bshop;
    public int yPos = Screen.width; //starts at top of the screen.
    public int yPos2;
    Texture T_title;
    Texture Bsetting;
    Texture Bquit;
    Texture quitDialog;
    Texture PlayGame;
    Texture player_img, progressBarFull;
    bool quitStatus;
    GUIStyle yesButtonStyle; // Style for the yes button.
    GUIStyle noButtonStyle; // Style for the no button.
    [System.NonSerialized]
    public static bool MainBoolean = true;
    bool play_gui_active = true;
    public int group_vs_height = 675;
    public int player_width = 27;
    public int player_height = -505;
	public int bsetting_width = 378;
	public int bsetting_height = -226;
	public int bquit_width = 30;
    [System.NonSerialized]
    public static bool FriendBoolean = false;
    [System.NonSerialized]
    public static bool MeBoolean = false;
    [System.NonSerialized]
    public static bool ShopBoolean = false;
    [System.NonSerialized]
    public static bool SettingBoolean = false;
    [System.NonSerialized]
    public static bool BoardBoolean = false;
    [System.NonSerialized]
    public static bool MissionBoolean = false;
    [System.NonSerialized]
    public static bool DCBoolean = false;
    [System.NonSerialized]
    public static int pause = 1;
    [System.NonSerialized]
    public static bool GamePlay = false;
    [System.NonSerialized]
    public static bool GMBoolean = false;
    public int t_vs_width = 0;
    public int t_vs_height = 0;
    /// <summary>
    /// Load progress as a 0 to 1 fraction written by LoadLevelWithProgress; it scales the width of
    /// the group that clips the progress bar.
    /// </summary>
    float barDisplay;
    /// <summary>
    /// Stays true until play is pressed. Clearing it makes further play clicks do nothing, so only
    /// one load starts, and stops player_img from being reassigned, which freezes the character on
    /// its current frame.
    /// </summary>
    bool play_touch = true;
    /// <summary>
    /// Extra pixels added to the bar's clip width; set to 15 on the play click so some fill shows
    /// before the load reports any progress.
    /// </summary>
    int initial_p_bar = 0;
	Texture g_tilt, g_vib, g_music, g_vol_low, g_vol_high, B_vol_bar, g_on, g_off, Bback;
	Texture L_on,L_off;

	// initializations
	bool settings_gui_active = false;
	public float vol_bar_adjust;
	public int setting_title_width;
	public int setting_title_height;

	public int setting_tilt_width;
	public int setting_tilt_height;

	public int setting_vib_height;

	public int setting_music_height;

	public int setting_vol_height;

	public int setting_Bon_width;
	public int setting_Boff_width;
	public int setting_Bback_height;

	public int volumebar_width = -152;
	public int volumebar_height = 246;

	public GUISkin skin2;
	bool sprite_gui = false;
    public bool guide_gui = false;
    public bool guide_screen_1 = false;
    public bool guide_screen_2= false;
    [System.NonSerialized]
    public static Texture bg;
	/// <summary>
	/// Rate of the character's ping-pong animation. At 20, index moves at most one step per 1/20 s,
	/// so a full 0 to 95 and back cycle of 190 steps takes about 9.5 s.
	/// </summary>
	public float framesPerSecond = 20.0f;
    /// <summary>
    /// Every rect in DrawMenu is styled from this skin's customStyles, using indices up to 16, so
    /// the skin must be assigned with at least 17 custom styles.
    /// </summary>
    public GUISkin skin; // custom style option button
    /// <summary>
    /// Current frame into texturesall. It bounces between 0 and 95 under the control of
    /// indexincrment and indexdecrment.
    /// </summary>
    int index = 0;
    Vector2 offset; // Offset object
    Vector2 size;  // size object
    int count;
    public Texture guidescree1,guidescree2;
    public int uvAnimationTileX = 2;  // Atlas X index
    public int uvAnimationTileY = 1;  // Atlas Y index
    int framescount = 0;
    int lastframe = 0;  // the last frame displayed.
    bool indexincrment = false; // start the index
    bool indexdecrment = false;
    public bool checkForVisiblity = false;
    public MeshRenderer thisRendere; // mesh renderer texture
    public Material thisMaterial; // Material texture
    public object uIndex;    
    float currentX01; // all three for popup
    float currentX02;
    float currentX03;
    float destX = Screen.width / 2-60;
    float hideX = -Screen.width / 2;
    Rect buttonRect01;
    Rect buttonRect02;
    Rect buttonRect03;
    Rect missionRect;
    Rect challengeRect;
    Rect boardRect;
    Rect settingRect;

    float scale;
    /// <summary>
    /// All rects in DrawMenu are computed in this width by height space. The defaults equal the
    /// size passed to GuiX.AutoResize in OnGUI.
    /// </summary>
    public int Swidth = 800;
    public int Sheight = 1280;
    public GUISkin Missonskin;
    Texture bClose;
    Texture background;
    public Texture Title;
    public Texture popUp;
    public Texture reward;
    // for challenges
    public Texture scoreMul; // for score multiplier
    public Texture progressBarEmpty; // progress bar empty
    public Texture button1; // button_gutter
    public Texture button2; // button_cover
    public Texture button3; // button_roofing
    /// <summary>
    /// Must be assigned in the inspector; every button handler plays it.
    /// </summary>
    public AudioSource audioclip; // Buttons clipping sound
    /// <summary>
    /// Combo animation frames loaded in Start. DrawMenu indexes it up to 95, so it needs at least
    /// 96 textures.
    /// </summary>
    public object[] texturesall;  // Array Object 
	public void Start()
	{

        yPos2 = -150;
        // Time.time drives the combo animation and only advances while timeScale is non-zero, so
        // this restores normal speed on entering the menu.
        Time.timeScale = 1f;
        yesButtonStyle = new GUIStyle();
		noButtonStyle = new GUIStyle();
        yPos = 1280;
        bg = (Texture)Resources.Load("Loading/Loading_BG");
        PlayGame = (Texture)Resources.Load("GUIX/Play");
        Bquit = (Texture)Resources.Load("GUIX/Quit");
        quitDialog = (Texture)Resources.Load("GUIX/Quit Dialog");
        T_title = (Texture)Resources.Load("GUIX/title");
        player_img = (Texture)Resources.Load("GUIX/Combo 2/1");
        Bsetting = (Texture)Resources.Load("GUIX/Setting");
        progressBarFull = (Texture)Resources.Load("GUIX/ProgressFull");
        play_gui_active = true;
        play_touch = true;
        initial_p_bar = 0;

        framescount = 0;
        lastframe = 0;
        index = 0;
        indexincrment = false;
        indexdecrment = false;
        play_touch = true;
        g_tilt = (Texture)Resources.Load("GUIX/setting/tilt");
        g_vib = (Texture)Resources.Load("GUIX/setting/vib");
        g_music = (Texture)Resources.Load("GUIX/setting/music");
        g_vol_low = (Texture)Resources.Load("GUIX/setting/vol_low");
        g_vol_high = (Texture)Resources.Load("GUIX/setting/vol_high");
        B_vol_bar = (Texture)Resources.Load("GUIX/setting/vol_bar");
        g_on = (Texture)Resources.Load("GUIX/setting/button_on");
        g_off = (Texture)Resources.Load("GUIX/setting/button_off");
        Bback = (Texture)Resources.Load("GUIX/setting/back");
		L_on = (Texture)Resources.Load("GUIX/setting/on_text");
		L_off = (Texture)Resources.Load("GUIX/setting/off_text");
		// Restores the saved volume, defaulting to full volume (1) on first run, and applies it to
		// the listener before the settings page is ever opened.
		vol_bar_adjust = PlayerPrefs.GetFloat("volume", 1f);
		// Re-applying the slider offsets here replaces any inspector values for these two fields
		// at start.
		volumebar_width = -152;
		volumebar_height = 246;
		AudioListener.volume = vol_bar_adjust;
		settings_gui_active = false;
		sprite_gui = false;
        // new texture
        guide_gui = false;
        guide_screen_1 = false;
        guide_screen_2 = false;
        guidescree1 = (Texture)Resources.Load("GUIX/guide/guide2");
        guidescree2 = (Texture)Resources.Load("GUIX/guide/guide1");
        // The frame order in this array is the order the animation plays.
        texturesall = Resources.LoadAll("GUIX/Combo 2", typeof(Texture2D)); // Combo atlas
	}


	public void ScreenSize()
	{
		int x = Screen.width;
		int y = Screen.height;
	}
    /// <summary>
    /// Unity calls this several times per frame, once per GUI event, so a new DrawMenu instance is
    /// started on each call.
    /// </summary>
    public void OnGUI()
 	{
		 if (MainBoolean)
         {
             GuiX.AutoResize(800,1280);
             // A coroutine runs synchronously until its first yield, so all the drawing in
             // DrawMenu happens inside this OnGUI call. Only an instance whose play click reached
             // the yield stays suspended.
             StartCoroutine(DrawMenu());
         }
     }

	/// <summary>
	/// Draws the screens whose flags are set, in this order: main, guide, sprite back button,
	/// settings. A flag changed by a button takes effect for the later blocks in the same pass and
	/// fully on the next pass.
	/// </summary>
	IEnumerator DrawMenu()
	{
			if (play_gui_active == true)
			{
				GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), bg);
				// Centres the play texture horizontally and 170 units above the vertical centre.
				// For example, a 300 by 100 texture lands at x 250, y 420 on the default 800 by
				// 1280 canvas.
				GUI.BeginGroup(new Rect(Swidth/2 - PlayGame.width/2,Sheight/2 - 170 - PlayGame.height/2, PlayGame.width, PlayGame.height));
				GUI.DrawTexture(new Rect(0, 0, PlayGame.width, PlayGame.height), PlayGame);
                // The group's width clips the full-bar box, so the width shown is the fill. With a
                // 200-wide bar, progress 0.5 and the 15-pixel head start, 115 pixels show. Before
                // play is pressed the width is 0 and no fill shows.
                GUI.BeginGroup(new Rect(5, 0, progressBarFull.width * barDisplay + initial_p_bar, progressBarFull.height));
                GUI.Box(new Rect(0, 0, PlayGame.width, PlayGame.height), progressBarFull, skin.customStyles[0]);
                GUI.EndGroup();
				GUI.EndGroup();
				GUI.DrawTexture(new Rect(Swidth/2 - T_title.width/2, Sheight/4 - T_title.height , T_title.width, T_title.height), T_title);
                // An empty-label button over the same rect as the play texture, so the texture
                // marks the clickable area. The click is ignored once play_touch is false.
                if (GUI.Button(new Rect(Swidth / 2 - PlayGame.width/2, Sheight/2 -170 - PlayGame.height/2, PlayGame.width, PlayGame.height), "", skin.customStyles[0]) && play_touch)
                {
                    initial_p_bar = 15;
                    play_touch = false;
                    audioclip.Play();
                    // Suspends only this DrawMenu instance until the load finishes. Meanwhile
                    // later OnGUI passes start fresh instances that keep drawing the growing bar.
                    yield return StartCoroutine(LoadLevelWithProgress(1));
                }

				// Whole animation ticks since start. The index moves one step only when this count
				// changes, so several OnGUI passes within one tick leave it unchanged.
				framescount = (int)(Time.time * framesPerSecond);
				if (framescount != lastframe) {
					lastframe = framescount;
					if (index == 0)
					{
						indexincrment = true;
						indexdecrment = false;
					}
					// At 0 the direction is set to rising and at 95 to falling, so index runs
					// 0,1,…,95,94,…,0 and repeats.
					if (index == 95) {
						indexdecrment = true;
						indexincrment = false;
					}
					if (indexincrment)
						index++;
					if (indexdecrment)
						index--;
				}
				if(play_touch){
                    player_img = (Texture) texturesall[index];

				}
				// Draws the character offset from screen centre by player_width and player_height.
				// With the defaults it is centred at x 427, y 135.
				GUI.DrawTexture(new Rect(player_width+Swidth / 2  - player_img.width/2 ,player_height + Sheight / 2  - player_img.height/2 , player_img.width, player_img.height), player_img);
				// Origin for the settings and guide buttons. Rects inside are relative to (10,
				// group_vs_height).
				GUI.BeginGroup(new Rect(10,group_vs_height, Swidth, Sheight/2));

				GUI.DrawTexture (new Rect (bsetting_width+Swidth/4 - Bsetting.width/2, bsetting_height+Sheight/2 - Bsetting.height/2, Bsetting.width, Bsetting.height), Bsetting);
				// With the default field values the settings button is centred at screen x 588, y
				// 1089. Clicking it swaps the main screen for the settings page.
				if (GUI.Button (new Rect (bsetting_width+Swidth/4 - Bsetting.width/2 , bsetting_height+Sheight/2 - Bsetting.height/2, Bsetting.width, Bsetting.height), "", skin.customStyles[0])) {
					play_gui_active =  false;
					settings_gui_active = true;
					audioclip.Play ();
				}

				GUI.DrawTexture(new Rect (bquit_width+Swidth/4-Bquit.width/2 , bsetting_height+Sheight/2 - Bquit.height/2  , Bquit.width, Bquit.height), Bquit);
				// This button, drawn with the Bquit texture, opens page one of the guide instead
				// of quitting and hides the main screen.
				if (GUI.Button(new Rect (bquit_width+Swidth/4-Bquit.width/2 , bsetting_height+Sheight/2 - Bquit.height/2 , Bquit.width, Bquit.height), "", skin.customStyles[0]))
				{
                    audioclip.Play();
                    guide_gui = true;
                    play_gui_active = false;
                    guide_screen_1 = true;
				}
				GUI.EndGroup();
				// Toggled by Escape in Update. The dialog is drawn only while the main screen is
				// active, and it is centred at a third of the width by a quarter of the height (x
				// 134, width about 533 on an 800-wide canvas).
				if (quitStatus == true)
				{

					GUI.DrawTexture(new Rect(Swidth/2 - Swidth/3, Sheight /2 - Sheight/8, Swidth/1.5f, Sheight/4), quitDialog);

					// Left button along the dialog's bottom edge: on a 1280-high canvas it spans y
					// 672 to 778, ending just above the dialog bottom at 800.
					if (GUI.Button(new Rect(Swidth/2 - Swidth/3, Sheight /2 - Sheight/8 + Sheight/4 - Sheight/10, Swidth/4, Sheight/12), "", skin.customStyles[15]))
						Application.Quit(); // confirm exit button

					// Right button, aligned to the dialog's right edge; it closes the dialog by
					// toggling quitStatus back.
					if (GUI.Button(new Rect(Swidth/2 - Swidth/3   + Swidth /1.5f - Swidth/4, Sheight /2 - Sheight/8 + Sheight/4 - Sheight/10, Swidth/4, Sheight/12), "", skin.customStyles[16]))
						quitStatus = !quitStatus;
				}

			}
                //new guide gui
            
            if (guide_gui)
            {
                    
                // Page one offers a right button to page two and a left button back to the main
                // screen. guide_screen_1 is not cleared on leaving, but the guide button sets it
                // again anyway.
                if (guide_screen_1)
                    {
                        GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), guidescree1);
                        // Switching pages here also draws page two later in this same pass,
                        // because its check follows.
                        if (GUI.Button(new Rect((Swidth / 2+100), Sheight / 2 + Sheight / 4-100,(Bquit.width),(Bquit.height*2)), "", skin.customStyles[0]))
                        {

                            audioclip.Play();
                            guide_screen_1 = false;
                            guide_screen_2 = true;
                        }
                        // Leaves the guide and restores the main screen.
                        if (GUI.Button(new Rect((Swidth / 2 - 300), Sheight / 2 + Sheight / 4 - 100, (Bquit.width), (Bquit.height * 2)), "", skin.customStyles[0]))
                        {

                            audioclip.Play();
                            guide_gui = false;
                            play_gui_active = true;
                        }
                    }
                    if (guide_screen_2)
                    {
                        GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), guidescree2);

                        // Page two's only button returns to page one.
                        if (GUI.Button(new Rect((Swidth / 2 - 100), Sheight / 2 + Sheight / 4, (Bquit.width+20), (Bquit.height*2)), "", skin.customStyles[0]))
                        {

                            audioclip.Play();
                            guide_screen_2 = false;
                            guide_screen_1 = true;
                        }

                    }
                }  // guide_gui bracket
			// Draws only a back button. Choosing it returns to the main screen and clears this
			// flag and the settings flag.
			if (sprite_gui == true) {

				GUI.BeginGroup (new Rect (0 , 0, Swidth, Sheight));

				GUI.DrawTexture (new Rect (Swidth/2 - Bback.width/2, setting_Bback_height+Sheight/2 - Bback.height/2, Bback.width, Bback.height), Bback);

				if (GUI.Button (new Rect (Swidth/2 - Bback.width/2, setting_Bback_height+Sheight/2 - Bback.height/2, Bback.width, Bback.height), "", skin.customStyles[0])) {
					play_gui_active =  true;
					settings_gui_active = false;
					sprite_gui = false;
					audioclip.Play ();
				}

				GUI.EndGroup ();
			
			}

			if (settings_gui_active == true) {
				GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), bg);
				GUI.BeginGroup(new Rect(0, 0, Swidth, Sheight));

				// Title, separator and ON/OFF captions use GUI.Button with its result ignored, so
				// they only render text in the given styles.
				GUI.Button (new Rect (setting_title_width+Swidth/2, setting_title_height , 100, 100), "Settings",skin.customStyles[10]);
				GUI.Button (new Rect (setting_title_width+Swidth/2, setting_title_height +80, 100, 100), "--------------------------",skin.customStyles[12]);

				GUI.Button (new Rect (setting_Bon_width - g_tilt.width/4, setting_tilt_height - 5 - g_tilt.height, g_tilt.width, g_tilt.height), "ON",skin.customStyles[11]);

				GUI.Button (new Rect (setting_Boff_width - g_tilt.width/4, setting_tilt_height - 5 - g_tilt.height, g_tilt.width, g_tilt.height), "OFF",skin.customStyles[11]);

				GUI.DrawTexture (new Rect (setting_tilt_width - g_tilt.width/2, setting_tilt_height - g_tilt.height/2, g_tilt.width, g_tilt.height), g_tilt);

				GUI.Button (new Rect (setting_title_width+Swidth/2, setting_tilt_height +25, 100, 100), "--------------------------",skin.customStyles[12]);

				// The g_on texture marks whichever side matches the saved value, which defaults to
				// 1 (on). With tilt 0, g_on sits on the OFF position and g_off on ON. Each button
				// writes its own fixed value, so pressing the selected side again changes nothing.
				if (PlayerPrefs.GetInt("tilt", 1) != 0) 
				{
					GUI.DrawTexture (new Rect (setting_Bon_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), g_on);
					if (GUI.Button(new Rect (setting_Bon_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0])) 
					{
						PlayerPrefs.SetInt("tilt", 1);
						audioclip.Play();
					}
					GUI.DrawTexture (new Rect (setting_Boff_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), g_off);
					if (GUI.Button(new Rect (setting_Boff_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0]))
					{
						PlayerPrefs.SetInt("tilt", 0);
						audioclip.Play();
					}
				} 
					else 
					{
						GUI.DrawTexture (new Rect (setting_Boff_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), g_on);
						if (GUI.Button(new Rect (setting_Boff_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("tilt", 0);
							audioclip.Play();
						}
						GUI.DrawTexture (new Rect (setting_Bon_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), g_off);
						if (GUI.Button(new Rect (setting_Bon_width - g_on.width/2, setting_tilt_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("tilt", 1);
							audioclip.Play();
						}
					}

				GUI.DrawTexture (new Rect (setting_tilt_width - g_vib.width/2, setting_vib_height - g_vib.height/2, g_vib.width, g_vib.height), g_vib);

				GUI.Button (new Rect (setting_title_width+Swidth/2, setting_vib_height +25, 100, 100), "--------------------------",skin.customStyles[12]);

				// The vibration row uses the same marking and fixed-value writes as the tilt row,
				// under the key vib.
				if (PlayerPrefs.GetInt("vib", 1) != 0)
					{
						GUI.DrawTexture (new Rect (setting_Bon_width - g_off.width/2, setting_vib_height - g_off.height/2, g_off.width, g_off.height), g_on);
						if (GUI.Button(new Rect (setting_Bon_width - g_off.width/2, setting_vib_height - g_off.height/2, g_off.width, g_off.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("vib", 1);
							audioclip.Play();
						}
						GUI.DrawTexture (new Rect (setting_Boff_width - g_on.width/2, setting_vib_height - g_on.height/2, g_on.width, g_on.height), g_off);
						if (GUI.Button(new Rect (setting_Boff_width - g_on.width/2, setting_vib_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("vib", 0);
							audioclip.Play();
						}
					} 
					else 
					{
						GUI.DrawTexture (new Rect (setting_Boff_width - g_off.width/2, setting_vib_height - g_off.height/2, g_off.width, g_off.height), g_on);
						if (GUI.Button(new Rect (setting_Boff_width - g_off.width/2, setting_vib_height - g_off.height/2, g_off.width, g_off.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("vib", 0);
							audioclip.Play();
						}
						GUI.DrawTexture (new Rect (setting_Bon_width - g_on.width/2, setting_vib_height - g_on.height/2, g_on.width, g_on.height), g_off);
						if (GUI.Button(new Rect (setting_Bon_width - g_on.width/2, setting_vib_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("vib", 1);
							audioclip.Play();
						}
					}

					GUI.DrawTexture (new Rect (setting_tilt_width - g_music.width/2, setting_music_height - g_music.height/2, g_music.width, g_music.height), g_music);
				

				GUI.Button (new Rect (setting_title_width+Swidth/2, setting_music_height +25, 100, 100), "--------------------------",skin.customStyles[12]);

				// The music row uses the same pattern under the key music. Only the stored flag
				// changes here.
				if (PlayerPrefs.GetInt("music", 1) != 0)
					{
						GUI.DrawTexture (new Rect (setting_Bon_width - g_off.width/2, setting_music_height - g_off.height/2, g_off.width, g_off.height), g_on);
						if (GUI.Button(new Rect (setting_Bon_width - g_off.width/2, setting_music_height - g_off.height/2, g_off.width, g_off.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("music", 1);
							audioclip.Play();
						}
						GUI.DrawTexture (new Rect (setting_Boff_width - g_on.width/2, setting_music_height - g_on.height/2, g_on.width, g_on.height), g_off);
						if (GUI.Button(new Rect (setting_Boff_width - g_on.width/2, setting_music_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("music", 0);
							audioclip.Play();
						}
					} 
					else 
					{

						GUI.DrawTexture (new Rect (setting_Boff_width - g_off.width/2, setting_music_height - g_off.height/2, g_off.width, g_off.height), g_on);
						if (GUI.Button(new Rect (setting_Boff_width - g_off.width/2, setting_music_height - g_off.height/2, g_off.width, g_off.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("music", 0);
							audioclip.Play();
						}
						GUI.DrawTexture (new Rect (setting_Bon_width - g_on.width/2, setting_music_height - g_on.height/2, g_on.width, g_on.height), g_off);
						if (GUI.Button(new Rect (setting_Bon_width - g_on.width/2, setting_music_height - g_on.height/2, g_on.width, g_on.height), "",skin.customStyles[0]))
						{
							PlayerPrefs.SetInt("music", 1);
							audioclip.Play();
						}
					}
				

				
				GUI.DrawTexture (new Rect (setting_tilt_width - g_vol_low.width/2, setting_vol_height-g_vol_low.height/2, g_vol_low.width, g_vol_low.height), g_vol_low);
				GUI.DrawTexture (new Rect (setting_Boff_width + 15 - g_vol_high.width/2, setting_vol_height -g_vol_high.height/2-2, g_vol_high.width, g_vol_high.height), g_vol_high);

				// The slider looks up its custom style names, "horizontalslider" and
				// "horizontalsliderthumb", in this skin.
				GUI.skin = skin;
				// The slider's default position on the canvas is x 248, y 886, with a width of
				// 300. It returns a value clamped to 0 to 1, starting from the saved volume.
				vol_bar_adjust = GUI.HorizontalSlider(new Rect(Swidth /2+volumebar_width ,Sheight/2 + volumebar_height , 300, 80), vol_bar_adjust, 0.0F, 1F, "horizontalslider", "horizontalsliderthumb"); 
				// Saves and applies the volume on every OnGUI pass while settings are shown, so a
				// drag takes effect immediately and persists without a confirm step.
				PlayerPrefs.SetFloat("volume", vol_bar_adjust);
				AudioListener.volume = vol_bar_adjust;

				GUI.DrawTexture (new Rect (Swidth/2 - Bback.width/2, setting_Bback_height+Sheight/2 - Bback.height/2, Bback.width, Bback.height), Bback);

				// Returns to the main screen, leaving the PlayerPrefs values as already written.
				if (GUI.Button (new Rect (Swidth/2 - Bback.width/2, setting_Bback_height+Sheight/2 - Bback.height/2, Bback.width, Bback.height), "", skin.customStyles[0])) {
					play_gui_active =  true;
					settings_gui_active = false;
					audioclip.Play ();
				}

				GUI.EndGroup ();

			}
		
			
	}

	/// <summary>
	/// Starts an asynchronous load of the scene at this build index and copies its progress into
	/// barDisplay once per frame until the load completes.
	/// </summary>
	public IEnumerator LoadLevelWithProgress(int levelToLoad)
	{
		AsyncOperation async = Application.LoadLevelAsync(levelToLoad);
		while (!async.isDone)
		{
			// The value copied here is read by DrawMenu on its next pass to widen the bar.
			barDisplay = async.progress;
			yield return null;
		}
	}

    /// <summary>
    /// Escape toggles the quit dialog, and on Android the back key arrives as Escape too. A second
    /// press closes the dialog, like its right-hand button.
    /// </summary>
    public void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
            quitStatus = !quitStatus;
    }

	public void Main(){}

}
