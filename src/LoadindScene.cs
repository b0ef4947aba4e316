/*
 * Shows a loading screen while the scene with build index scene_load loads in the background.
 * Start loads the background and bar textures from Resources, then runs LoadLevelWithProgress,
 * which copies the load progress into barDisplay once per frame. OnGUI scales an 800x1280 layout
 * to the screen and draws the background, the progress bar and a fixed tip, clipping the full bar
 * to the fraction in barDisplay.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Draws a 2D progress bar using GUI.
/// </summary>
[System.Serializable]
public class LoadindScene : MonoBehaviour
{
    public float barDisplay; //current progress
    public GUISkin skin;
    public int Swidth = 800;
    public int Sheight = 1280;
    public Vector2 pos = new Vector2(400, 600);
    public Vector2 size = new Vector2(200, 20);
    public Texture progressBarEmpty;
    public Texture progressBarFull;
    public Texture aTexture;
    public int scene_load;

    public static void AutoResize(int screenWidth, int screenHeight)
    {
        Vector2 screenSize = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(screenSize.x, screenSize.y, 1f));
    }

    public void OnGUI()
    {
        AutoResize(Swidth, Sheight);

        GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), aTexture);

        // The bar sits at x 159 and half the layout height, 640 on 1280.
        GUI.BeginGroup(new Rect(159, Sheight / 2, progressBarEmpty.width, progressBarEmpty.height));
        GUI.Box(new Rect(0, 0, progressBarEmpty.width, progressBarEmpty.height), progressBarEmpty, skin.customStyles[0]);

        // draw the filled-in part:
        GUI.BeginGroup(new Rect(0, 0, progressBarFull.width * barDisplay, progressBarFull.height));
        GUI.Box(new Rect(0, 0, progressBarFull.width, progressBarFull.height), progressBarFull, skin.customStyles[0]);
        GUI.EndGroup();

        GUI.EndGroup();

        // The tip block starts at 61% of the layout height, 780.8 on 1280.
        GUI.BeginGroup(new Rect(0, Sheight * 0.61f, Swidth, 500));
        GUI.Button(new Rect(0, 0, Swidth, 50), "Here's a Tip!", skin.customStyles[1]);
        GUI.Button(new Rect(0, 70, Swidth, 200), "Unlock Boss\nby collecting specific\nCharacter Tokens", skin.customStyles[2]);
        GUI.EndGroup();
    }

    public void Update()
    {
    }

    // wait for a level to load in the background:
    public IEnumerator Start()
    {
        // OnGUI reads these textures, so they must be loaded before the first GUI pass draws them.
        progressBarEmpty = (Texture)Resources.Load("Loading/Progress2");
        progressBarFull = (Texture)Resources.Load("Loading/ProgressFull2");
        aTexture = (Texture)Resources.Load("Loading/Loading_BG");

        yield return StartCoroutine(LoadLevelWithProgress(scene_load));
    }

    public IEnumerator LoadLevelWithProgress(int levelToLoad)
    {
        AsyncOperation async = Application.LoadLevelAsync(levelToLoad);

        while (!async.isDone)
        {
            // Progress runs from 0 to 1, which is the fraction of the filled bar OnGUI reveals.
            barDisplay = async.progress;

            yield return null;
        }
    }
}
