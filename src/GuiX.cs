/*
 * Draws the in-game HUD and tracks score and a temporary score multiplier. Update adds multiplier
 * times the time scale to Score every frame and restores the multiplier once a five-second window
 * started through the static multiplier_count flag runs out. OnGUI draws, only while the game is
 * neither paused nor over, a fire button, a pause toggle, and the coin, score, multiplier and
 * high-score readouts on an 800x1280 layout scaled to the screen. The static fields Coins,
 * multiplier, multiplier_count and pausegame are the state other classes can read or set.
 */
using UnityEngine;

[System.Serializable]
public class GuiX : MonoBehaviour
{
    public static bool Loaded;
    public static bool pausegame;

    public GUISkin skin;
    public int Swidth;
    public int Sheight;

    public static int Coins;
    /// <summary>
    /// Initialised from the static multiplier's current value, then captured again in Start as 2,
    /// the value Update falls back to.
    /// </summary>
    private int old_multiplier = multiplier;
    public static bool multiplier_count;
    /// <summary>
    /// Time.time at which the boosted multiplier ends; until first set it is 0, so Update keeps
    /// resetting the multiplier to old_multiplier.
    /// </summary>
    private float multiplir_time;

    public int Score = 1;
    public static Texture DisplayTexture;

    public static int multiplier = 2;

    /// <summary>
    /// Scales all later GUI drawing so a layout made for screenWidth x screenHeight fills the real
    /// screen; on a 1080x1920 screen with 800x1280 the scale is 1.35 by 1.5.
    /// </summary>
    public static void AutoResize(int screenWidth, int screenHeight)
    {
        Vector2 screenSize = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(screenSize.x, screenSize.y, 1f));
    }

    public void Start()
    {
        Coins = 0;
        Swidth = 800;
        Sheight = 1280;
        Score = 1;
        multiplier = 2;
        bgscore = (Texture)Resources.Load("GUIX/Design_02");
        BpauseBG = (Texture)Resources.Load("GUIX/Design_05");
        Bpause = (Texture)Resources.Load("GUIX/Design_09");
        imgCoin = (Texture)Resources.Load("GUIX/Design_16");
        fireTexture = (Texture)Resources.Load("GUIX/Fire Button");
        old_multiplier = multiplier;
        pausegame = false;
        // setup our fire button style
        fireButtonStyle = new GUIStyle();
        fireButtonStyle.normal.background = (Texture2D)fireTexture;
    }

    public void Update()
    {
        // Setting the flag from outside opens a window: at Time.time 10 the boost lasts until 15,
        // and the flag is cleared so the window starts only once.
        if (multiplier_count)
        {
            multiplier_count = false;

            multiplir_time = Time.time + 5;
        }

        if (Time.time > multiplir_time)
        {
            multiplier = old_multiplier;
        }

        // The sum is truncated each frame: with multiplier 2 and timeScale 1.2 it adds 2, not 2.4,
        // and with timeScale 0 while paused it adds nothing.
        Score = (int)(Score + multiplier * Time.timeScale);
    }

    public Ads adsClass;

    public void OnGUI()
    {
        if (!pausegame && !collision.gameover)
        {
            Time.timeScale = 1.2f;
            // This rect is in raw screen pixels, since the scaling matrix is only set afterwards.
            if (GUI.Button(new Rect(Screen.width - Screen.width / 5, Screen.height * 0.75f, Screen.width / 5, Screen.width / 5), "", fireButtonStyle))
                animation_player.fire = true;

            AutoResize(Swidth, Sheight);
            GUI.DrawTexture(new Rect(0, 0, bgscore.width, bgscore.height), bgscore);

            GUI.BeginGroup(new Rect(0, 0, bgscore.width, bgscore.height));

            GUI.DrawTexture(new Rect(0, 0, BpauseBG.width, BpauseBG.height), BpauseBG);

            GUI.DrawTexture(new Rect(BpauseBG.width / 2 - Bpause.width / 2, BpauseBG.height / 2 - Bpause.height / 2, Bpause.width, Bpause.height), Bpause);

            // Invisible button over the pause icon; pausing calls the Ads method and freezes time,
            // unpausing sets time back to 1, and the clip plays either way.
            if (GUI.Button(new Rect(BpauseBG.width / 2 - Bpause.width / 2, BpauseBG.height / 2 - Bpause.height / 2, Bpause.width, Bpause.height), "", skin.customStyles[0]))
            {
                pausegame = !pausegame;

                if (pausegame)
                {
                    Ads.ShowLeadBolt();
                    Time.timeScale = 0;
                }
                else Time.timeScale = 1;
                audioclip.Play();
            }

            GUI.DrawTexture(new Rect(BpauseBG.width, BpauseBG.height / 2 - imgCoin.height / 2, imgCoin.width, imgCoin.height), imgCoin);

            // Buttons serve as labels here; their return values are ignored.
            GUI.Button(new Rect(BpauseBG.width + imgCoin.width, 0, 150, BpauseBG.height), "" + Coins, skin.customStyles[4]);

            GUI.Button(new Rect(Swidth / 2 - 150, 10, 300, 50), "" + Score, skin.customStyles[1]);

            GUI.Button(new Rect(Swidth - 100, 90, 100, 60), "X" + multiplier, skin.customStyles[2]);

            // PlayerPrefs.GetInt returns 0 when no high score is stored yet.
            GUI.Button(new Rect(Swidth - 200, 5, 200, 60), "" + PlayerPrefs.GetInt("highscore"), skin.customStyles[3]);

            GUI.EndGroup();
        }
    }

    private Texture bgscore;
    private Texture BpauseBG;
    private Texture Bpause;
    private Texture imgCoin;
    private Texture fireTexture;
    public AudioSource audioclip;

    // the actual area of the fire button
    public Rect FireButtonRect;

    // the GUIStyles to draw the fire button with
    public GUIStyle fireButtonStyle;
}
