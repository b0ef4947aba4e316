/*
 * Draws a pause or game-over popup whenever the static pause flag on GuiX or the game-over flag on
 * collision is set. Each GUI pass scales drawing to an 800x1280 layout through GuiX.AutoResize,
 * then shows score and coins. It adds a resume button when paused or a retry button when the game
 * is over, plus a menu button in both cases. Resume clears the pause flag and restores time scale;
 * retry loads scene 1 and menu loads scene 0. Button textures come from Resources in Start, and
 * their sizes are read every frame.
 */
using System;
[System.Serializable]
public class PauseGUI : UnityEngine.MonoBehaviour
{
    public int i;
    private UnityEngine.Texture bretry;
    private UnityEngine.Texture bquit;
    private UnityEngine.Texture bresume;
    private UnityEngine.Texture bg;
    public Ads adsClass;
    public int Bretry_width;
    public int Bquit_width;
    public int Bretry_height;
    public int T_gameover_height;
    public int L_score_height;
    public int L_coins_height;
    public int yPos;
    public int yPos2;
    public UnityEngine.GUISkin skin;
    public int Swidth;
    public int Sheight;
    private bool gameover;
    public UnityEngine.AudioSource audioclip;
    public PauseGUI()
    {
        // Start later sets yPos to 1280, replacing this screen-width value; Swidth and Sheight
        // match the 800x1280 size passed to AutoResize.
        yPos = UnityEngine.Screen.width;
        Swidth = 800;
        Sheight = 1280;
    }
    public virtual void Start()
    {
        yPos = 1280;
        yPos2 = -150;
        bg = (UnityEngine.Texture)UnityEngine.Resources.Load("GUIX/gameover-pause/Game_popup");
        bretry = (UnityEngine.Texture)UnityEngine.Resources.Load("GUIX/gameover-pause/retry");
        bquit = (UnityEngine.Texture)UnityEngine.Resources.Load("GUIX/gameover-pause/menu");
        bresume = (UnityEngine.Texture)UnityEngine.Resources.Load("GUIX/gameover-pause/resume");
    }
    public virtual void OnGUI()
    {
        if (GuiX.pausegame || collision.gameover)
        {
            GuiX.AutoResize(800, 1280);
            MainGUI();
        }
    }
    private void MainGUI()
    {
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, Swidth, Sheight), bg);
        UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, 0, Swidth, Sheight));
        // The button's return value is ignored, so it only acts as a label; the score is found
        // through GameObject.Find on every GUI pass.
        UnityEngine.GUI.Button(new UnityEngine.Rect((Swidth / 2) - 50, (Sheight / 2) - 100, 100, 100), "SCORE:\t" + ((GuiX)UnityEngine.GameObject.Find("Main_flow").GetComponent(typeof(GuiX))).Score.ToString() + "\nCOINS:  \t" + GuiX.Coins, skin.customStyles[8]);
        if (!collision.gameover)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect((Swidth / 2) - 50, (Sheight / 2) - 300, 100, 100), "PAUSED", skin.customStyles[13]);
            // Bretry_height marks the bottom edge: with Bretry_height 900 and a 150-pixel texture,
            // the top sits at 750.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(Bretry_width, Bretry_height - bresume.height, bresume.width, bresume.height), bresume);
            // An empty button over the same rectangle makes the drawn texture clickable.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(Bretry_width, Bretry_height - bresume.height, bresume.width, bresume.height), string.Empty, skin.customStyles[0]))
            {
                GuiX.pausegame = false;
                UnityEngine.Time.timeScale = 1.0f;
                audioclip.Play();
            }
        }
        else
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect((Swidth / 2) - 50, (Sheight / 2) - 300, 100, 100), "GAME OVER", skin.customStyles[13]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(Bretry_width, Bretry_height - bretry.height, bretry.width, bretry.height), bretry);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(Bretry_width, Bretry_height - bretry.height, bretry.width, bretry.height), string.Empty, skin.customStyles[0]))
            {
                UnityEngine.Application.LoadLevel(1);
                audioclip.Play();
            }
        }
        // The menu button takes its size from the retry texture and shares the row set by
        // Bretry_height, with Bquit_width as its x position.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(Bquit_width, Bretry_height - bretry.height, bretry.width, bretry.height), bquit);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(Bquit_width, Bretry_height - bretry.height, bretry.width, bretry.height), string.Empty, skin.customStyles[0]))
        {
            // The ad is shown only when leaving after game over, not when leaving from pause.
            if (collision.gameover)
                Ads.ShowLeadBolt();
            UnityEngine.Application.LoadLevel(0);
            audioclip.Play();
        }
        UnityEngine.GUI.EndGroup();
    }
}
