/*
 * Drives the in-game menu pages by setting MainGUI's static page flags straight away, then taps
 * back buttons or presses escape and checks which flag is left on. Each test can do this because
 * Run resets the static fields before it starts. Tap spots are fixed screen positions, and the
 * page the back button goes to depends on the flags and on moves.MainMenu.
 */
using UnityEngine;
using Xunit;

/// <summary>The pages open through MainGUI's static flags, as a try sets them.</summary>
public class PageTests : Run
{
    public PageTests()
    {
        // Two frames get the menu running, then the main page is turned off so the flag a test
        // sets is the only page open.
        Frames(2);
        MainGUI.MainBoolean = false;
    }

    static void Open()
    {
        MainGUI.GMBoolean = true;
        // The 60 frames let the panel finish sliding open.
        Do("tap 400 200", "frames 60");
    }

    [Fact]
    public void GameMenuPanelSlidesOpenAndShut()
    {
        Open();
        Assert.True(GameMenu.panelOpen);
        // With the panel open, RayBoolean is off; tapping 400 970 closes the panel and turns it
        // back on.
        Assert.False(moves.RayBoolean);
        Assert.InRange(At("Missions").y, 170, 190);
        Do("tap 400 970", "frames 60");
        Assert.False(GameMenu.panelOpen);
        Assert.True(moves.RayBoolean);
        Assert.True(At("Missions").height == 0);
        // Each change of the panel prints its state once, giving one "false" line and one "true"
        // line.
        Assert.Equal((1, 1), (Count("false"), Count("true")));
        // With the panel open, 15 170 returns to the main page, and escape closes the game menu
        // too.
        Do("tap 400 200", "frames 60", "tap 15 170");
        Assert.False(MainGUI.GMBoolean);
        Assert.True(MainGUI.MainBoolean);
        MainGUI.GMBoolean = true;
        Do("key escape");
        Assert.False(MainGUI.GMBoolean);
    }

    [Fact]
    public void GameMenuButtonsOpenTheirPages()
    {
        Open();
        // Each of the four buttons opens its page and closes the game menu; each page's back
        // button is at a different spot.
        Do("tap 105 230");
        Assert.True(MainGUI.MissionBoolean && !MainGUI.GMBoolean);
        Do("tap 45 50");
        Do("tap 270 230");
        Assert.True(MainGUI.DCBoolean && !MainGUI.GMBoolean);
        Do("tap 40 55");
        Do("tap 530 230");
        Assert.True(MainGUI.BoardBoolean && !MainGUI.GMBoolean);
        Do("tap 45 100");
        Do("tap 695 230");
        Assert.True(MainGUI.SettingBoolean && !MainGUI.GMBoolean);
    }

    [Fact]
    public void MissionPageListsMissionsAndCloses()
    {
        MainGUI.MissionBoolean = true;
        Frames(1);
        foreach (var item in new[] { "Mission/Mission-Set_03", "\"Mission Set Number 6\"", "\"0% Done\"", "\"Beat your own High score.\"" })
            Assert.True(Drawn(item), item);
        Do("tap 45 50");
        Assert.False(MainGUI.MissionBoolean);
        Assert.True(MainGUI.GMBoolean);
    }

    [Fact]
    public void DailyChallengesPageShowsTheDaysAndClosesToTheMainMenu()
    {
        // With moves.MainMenu set, the challenge page's back button goes to the main page rather
        // than the game menu.
        moves.MainMenu = true;
        MainGUI.DCBoolean = true;
        Frames(1);
        Assert.Equal(new Rect(500, 460, 100, 100), At("DailyChallenge/Day4"));
        Assert.True(Drawn("\"12:00:49\"") && Drawn("DailyChallenge/Day5"));
        Do("tap 40 55");
        Assert.False(MainGUI.DCBoolean);
        Assert.True(MainGUI.MainBoolean && !MainGUI.GMBoolean);
        MainGUI.DCBoolean = true;
        Do("key escape");
        Assert.False(MainGUI.DCBoolean);
    }

    [Fact]
    public void BoardPageSellsABoardForThreeHundredCoins()
    {
        MainGUI.BoardBoolean = true;
        // The tap at 200 540 buys a board, and the coins and board count labels then read 1999700
        // and 8.
        Do("frames 1", "tap 200 540");
        Assert.True(Drawn("\"1999700\"") && Drawn("\"8\""));
        Do("tap 45 100");
        Assert.False(MainGUI.BoardBoolean);
        Assert.True(MainGUI.GMBoolean);
        (MainGUI.GMBoolean, MainGUI.BoardBoolean) = (false, true);
        Do("key escape");
        Assert.False(MainGUI.BoardBoolean);
        Assert.True(MainGUI.GMBoolean && !MainGUI.MainBoolean);
    }

    [Fact]
    public void MePageClosesToTheMainMenu()
    {
        MainGUI.MeBoolean = true;
        Frames(1);
        Assert.True(Drawn("\"Me\""));
        Do("tap 45 50");
        Assert.False(MainGUI.MeBoolean);
        Assert.True(MainGUI.MainBoolean);
    }

    [Fact]
    public void FriendsPageClosesOnEscape()
    {
        MainGUI.FriendBoolean = true;
        Frames(1);
        Assert.True(Drawn("\"Friends\""));
        Do("key escape");
        Assert.False(MainGUI.FriendBoolean);
        Assert.True(MainGUI.MainBoolean);
    }
}
