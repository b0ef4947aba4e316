/*
 * Checks the main menu without calling Play: the constructor in Run leaves it on the menu, and
 * each test waits two frames, taps fixed screen spots, then checks drawn items, printed lines,
 * PlayerPrefs and Player.quit. The settings test restarts through Host.Start with the same prefs
 * file, so its values have to come back after the restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Run
{
    [Fact]
    public void MainMenuDrawsItsButtonsAndAnimatesTheCharacter()
    {
        Frames(3);
        foreach (var texture in new[] { "Loading/Loading_BG", "GUIX/Play", "GUIX/ProgressFull", "GUIX/title", "GUIX/Setting", "GUIX/Quit" })
            Assert.True(Drawn(texture), texture);
        // Exactly one frame of the Combo 2 set is drawn at a time, and after 30 frames a different
        // one is showing.
        string Character() => Player.drawn.Single(i => i.label.StartsWith("GUIX/Combo 2/")).label;
        var first = Character();
        Frames(30);
        Assert.NotEqual(first, Character());
    }

    [Fact]
    public void PlayLoadsTheGameOnceThroughTheLoadingScreen()
    {
        // The first tap on Play shows the loading bar; a second tap makes it wider but does not
        // load the level again, as the single click sound and single "level 1" show.
        Do("frames 2", "tap 400 470");
        var bar = At("GUIX/ProgressFull").width;
        Do("tap 400 470");
        Assert.True(At("GUIX/ProgressFull").width > bar);
        Until(() => Drawn("\"Here's a Tip!\""), 20);
        Assert.True(Drawn("Loading/Loading_BG") && Drawn("Loading/ProgressFull2"));
        Until(() => GameObject.Find("Main_flow") != null, 20);
        Assert.Equal(1, Count("sound: click play"));
        Assert.Equal(1, Count("level 1"));
    }

    [Fact]
    public void SettingsAreSavedAndRestored()
    {
        Do("frames 2", "tap 588 1089");
        foreach (var item in new[] { "\"Settings\"", "GUIX/setting/tilt", "GUIX/setting/vib", "GUIX/setting/music", "GUIX/setting/back" })
            Assert.True(Drawn(item), item);
        // These taps turn music off and set the slider to 0.25.
        Do("tap 620 720", "tap 323 926");
        Assert.Equal(0, PlayerPrefs.GetInt("music", 1));
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("volume"), 3);
        Do("tap 400 1090");
        Assert.True(Drawn("GUIX/Play"));

        // A restart with the same prefs file has to bring the saved settings back.
        Host.Start(prefs);
        Do("frames 2", "tap 588 1089");
        // The music row's switch is drawn at x 560 and the volume reads 0.25, as they were saved.
        Assert.Equal(560, Player.drawn.Single(i => i.label == "GUIX/setting/button_on" && i.rect.y == 690).rect.x);
        Assert.True(Drawn("0.25"));
    }

    [Fact]
    public void EachSettingSwitchesOffAndOnAgain()
    {
        Do("frames 2", "tap 588 1089");
        foreach (var (key, row) in new[] { ("tilt", 400), ("vib", 560), ("music", 720) })
        {
            // Tapping 620 twice still leaves the setting at 0, and tapping 420 sets it to 1; the
            // GetInt defaults are the opposite values, so each check also needs the key to have
            // been written.
            Do($"tap 620 {row}", $"tap 620 {row}");
            Assert.Equal(0, PlayerPrefs.GetInt(key, 1));
            Do($"tap 420 {row}");
            Assert.Equal(1, PlayerPrefs.GetInt(key, 0));
        }
    }

    [Fact]
    public void GuideScreensPageAndReturnToTheMenu()
    {
        // The guide opens on guide2, 580 980 moves to guide1, 390 1080 goes back, and 180 980
        // returns to the menu.
        Do("frames 2", "tap 240 1089");
        Assert.True(Drawn("GUIX/guide/guide2"));
        Do("tap 580 980");
        Assert.True(Drawn("GUIX/guide/guide1") && !Drawn("GUIX/guide/guide2"));
        Do("tap 390 1080");
        Assert.True(Drawn("GUIX/guide/guide2"));
        Do("tap 180 980");
        Assert.True(Drawn("GUIX/Play") && !Drawn("GUIX/guide/guide2"));
    }

    [Fact]
    public void EscapeAsksBeforeQuitting()
    {
        Do("frames 2", "key escape");
        Assert.True(Drawn("GUIX/Quit Dialog"));
        // This tap closes the dialog without quitting; escape followed by 234 725 quits.
        Do("tap 567 725");
        Assert.False(Drawn("GUIX/Quit Dialog"));
        Assert.False(Player.quit);
        Do("key escape", "tap 234 725");
        Assert.True(Player.quit);
    }
}
