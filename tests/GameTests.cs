/*
 * Drives the game scene end to end through the Run helpers: most tests call Play, or KeepLeft to
 * get out of lane 0, then step frames and read back what the scene, the drawn GUI items, the
 * printed lines and PlayerPrefs show. The HUD is read by exact button positions through Label, and
 * groups count as on the road by an x of exactly 0. Runs are ended by polling the static
 * RoadScript.dead.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Run
{
    /// <summary>
    /// The fire tap spot is used again as the start of the swipe that should be ignored, and the
    /// advert line is counted to see when adverts show.
    /// </summary>
    const string fire = "tap 720 1040", advert = "advert: an interstitial advert is shown";

    static Transform Player1 => Obj("player").transform;
    static string State => Obj("Tpose").GetComponent<Animator>().state;
    /// <summary>
    /// Road clones come back in scene order, so Roads[0] and Roads[1] are the same two pieces for
    /// the whole test.
    /// </summary>
    static GameObject[] Roads => Player.scene.Where(o => o.name == "road(Clone)").ToArray();
    /// <summary>
    /// Groups waiting off the road sit at x 999, so an x of exactly 0 picks out the group now on
    /// the road; this returns null until one arrives.
    /// </summary>
    static GameObject OnRoad(string group) => Player.scene.FirstOrDefault(o => o.name.StartsWith(group) && o.transform.position.x == 0);

    /// <summary>Waits out the first two seconds and moves to lane 13, which no group blocks.</summary>
    static void KeepLeft()
    {
        Play();
        // The 110 frames come first because a swipe made just after Play leaves the player in lane
        // 0.
        Do("frames 110", "swipe left");
    }

    [Fact]
    public void HudShowsScoreByMultiplierCoinsAndHighScore()
    {
        PlayerPrefs.SetInt("highscore", 500);
        Play();
        Frames(5);
        // The score is read after 5 frames and again one frame later; with the X2 multiplier it
        // should have gone up by exactly 2.
        var score = int.Parse(Label(250, 10));
        Frames(1);
        Assert.Equal(score + 2, int.Parse(Label(250, 10)));
        // Coins "0", multiplier "X2" and the high score seeded above, each read from its own fixed
        // button position.
        Assert.Equal(("0", "X2", "500"), (Label(100, 0), Label(700, 90), Label(600, 5)));
        Assert.True(Drawn("GUIX/Design_09") && Label(640, 960) == "");
    }

    [Fact]
    public void PauseFreezesTheRunUntilResumedOrLeft()
    {
        Play();
        Do("frames 10", "tap 32 32");
        // Pausing shows one advert.
        Assert.Equal(1, Count(advert));
        var score = Player.drawn.Single(i => i.label.StartsWith("\"SCORE:")).label;
        Frames(20);
        // The score label is unchanged after 20 more frames, so the run stood still while paused.
        Assert.True(Drawn("\"PAUSED\"") && Drawn(score));
        // This tap resumes, and the score label then moves on from the captured text.
        Do("tap 250 850", "frames 2");
        Assert.False(Drawn("\"PAUSED\""));
        Assert.False(Drawn(score));
        // Escape pauses and a second escape resumes.
        Do("key escape");
        Assert.True(Drawn("\"PAUSED\""));
        Do("key escape");
        Assert.False(Drawn("\"PAUSED\""));
        Do("key escape", "tap 550 850");
        // Leaving from the pause menu loads level 0 and shows no second advert.
        Assert.Equal(2, Count("level 0"));
        Assert.Equal(1, Count(advert));
    }

    [Fact]
    public void RoadAdvancesRecyclesAndSpeedsUp()
    {
        KeepLeft();
        var (first, second) = (Roads[0].transform, Roads[1].transform);
        var z = second.position.z;
        Frames(1);
        // Each frame moves a road piece 0.8 along z at the start.
        Assert.Equal(0.8f, second.position.z - z, 3);
        // The first piece drops behind the second once it is recycled, which must happen within
        // 600 frames.
        Until(() => first.position.z < second.position.z, 600);
        // After recycling, the first piece sits 377.68 behind the second.
        Assert.Equal(-377.68f, first.position.z - second.position.z, 1);
        var start = Time.time;
        // After 50 seconds of game time the step has grown from 0.8 to 0.9 per frame.
        Until(() => Time.time > start + 50, 3000);
        z = first.position.z;
        Frames(1);
        Assert.Equal(0.9f, first.position.z - z, 3);
    }

    [Fact]
    public void TrafficGroupsComeToTheRoadWithoutRepeating()
    {
        KeepLeft();
        // The first parked group and the first moving group both come from under the
        // "static-trafic-1-a" object.
        Until(() => OnRoad("traffic_static_") != null, 600);
        var parked = OnRoad("traffic_static_");
        Assert.Equal("static-trafic-1-a", parked.transform.parent.gameObject.name);
        Until(() => OnRoad("traffic_non_static_") != null, 600);
        Assert.Equal("static-trafic-1-a", OnRoad("traffic_non_static_").transform.parent.gameObject.name);
        // When a new parked group replaces the old one, "newtrack_0" has been printed twice, and
        // the old group goes back to x 999 with no parent.
        Until(() => OnRoad("traffic_static_") != parked, 600);
        Assert.Equal(2, Count("newtrack_0"));
        Assert.Equal(999, parked.transform.position.x);
        Assert.Null(parked.transform.parent);
    }

    [Fact]
    public void ParkedPatternNeverComesTwiceRunning()
    {
        Play();
        var traffic = Obj("static-trafic-1-a").GetComponent<Road_traffic>();
        GameObject last = null;
        for (int i = 0; i < 30; i++)
        {
            // Setting tracktag every frame asks for a new parked group each time.
            traffic.tracktag = true;
            Frames(1);
            // The first argument is evaluated before the assignment, so each group is compared
            // with the one from the frame before, and the first pass compares against null.
            Assert.NotSame(last, last = OnRoad("traffic_static_"));
        }
    }

    [Fact]
    public void StreetTurnsToTunnelOnTheSecondPass()
    {
        KeepLeft();
        var road = Roads[0].transform;
        // Waits for the first road piece to switch off its street view, which happens when the
        // track comes round for the second time, as the two "newtrack_0" lines show.
        Until(() => !road.FindChild("street view").active, 1500);
        Assert.Equal(2, Count("newtrack_0"));
        Assert.True(road.FindChild("tunnel view").active);
    }

    [Fact]
    public void TunnelScenesMoveTheBuildingInAndOut()
    {
        KeepLeft();
        var building = Obj("building 1").transform;
        // The building waits at x 999, is moved to 0 for the tunnel scene while building 2 stays
        // put, and is then taken back to 999.
        Assert.Equal(999, building.position.x);
        Until(() => building.position.x == 0, 4000);
        Assert.Equal(999, Obj("building 2").transform.position.x);
        Until(() => building.position.x == 999, 600);
        // Once the building is back, "track1" stops being printed, so its count holds over the
        // next 60 frames.
        var tunnel = Count("track1");
        Frames(60);
        Assert.Equal(tunnel, Count("track1"));
    }

    [Fact]
    public void SwipesChangeLanesAndJumpButNotEarlyNorOnTheFireButton()
    {
        Play();
        // A swipe this early is ignored; after 100 more frames a right swipe moves the player to x
        // -13.
        Do("swipe right", "frames 20");
        Assert.Equal(0, Player1.position.x);
        Do("frames 100", "swipe right", "frames 20");
        Assert.Equal(-13, Player1.position.x, 1);
        // Two left swipes from -13 pass through 0 to 13.
        Do("swipe left", "swipe left", "frames 20");
        Assert.Equal(13, Player1.position.x, 1);
        // A swipe that starts on the fire button does not change lane.
        Host.Swipe(new Vector2(720, 1040), "right");
        Frames(20);
        Assert.Equal(13, Player1.position.x, 1);
        Do("swipe up");
        Assert.Equal("Base Layer.Jump", State);
        // Mid-jump the lerp has not reached 1, and 30 frames later the animator is back in Run01.
        Assert.True(Obj("player").GetComponent<jump_player>().lerpPos < 1);
        Frames(30);
        Assert.Equal("Base Layer.Run01", State);
    }

    [Fact]
    public void TiltTurnsTheCamera()
    {
        Play();
        Do("tilt 0.1", "frames 150");
        // A tilt of 0.1 held for 150 frames turns the camera from 180 to 192 degrees, checked to
        // two decimals.
        Assert.Equal(192, Obj("Main Camera").transform.eulerAngles.y, 2);
    }

    [Fact]
    public void TiltSettingOffKeepsTheCameraStill()
    {
        // With the tilt setting at 0 the camera stays at 180 under the same input.
        PlayerPrefs.SetInt("tilt", 0);
        Play();
        Do("tilt 0.1", "frames 150");
        Assert.Equal(180, Obj("Main Camera").transform.eulerAngles.y);
    }

    [Fact]
    public void MusicFollowsItsSetting()
    {
        Play();
        Assert.True(Obj("music").GetComponent<AudioSource>().isPlaying);
        // Switching music off in PlayerPrefs stops it by the next frame and prints one stop line.
        PlayerPrefs.SetInt("music", 0);
        Frames(1);
        Assert.False(Obj("music").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Count("sound: music stop"));
    }

    [Fact]
    public void CoinCountsHidesAndShowsAgain()
    {
        Play();
        Until(() => Label(100, 0) == "1", 700);
        // The coin just taken is the one Circle001 whose renderer is off.
        var coin = Player.scene.Single(o => o.name == "Circle001" && !o.GetComponent<Renderer>().enabled).GetComponent<Renderer>();
        Assert.Equal(1, Count("sound: coin sound play"));
        // It stays hidden for 90 more frames and is shown again within the next 20.
        Frames(90);
        Assert.False(coin.enabled);
        Frames(20);
        Assert.True(coin.enabled);
    }

    [Fact]
    public void MultiplierDoublesTheScoreForFiveSeconds()
    {
        Play();
        Until(() => Label(700, 90) == "X4", 700);
        var (start, score) = (Time.time, int.Parse(Label(250, 10)));
        Frames(1);
        // With X4 showing, one frame adds 4 to the score.
        Assert.Equal(score + 4, int.Parse(Label(250, 10)));
        Until(() => Label(700, 90) == "X2", 300);
        // X4 lasts about 5 seconds, checked to one decimal, before it falls back to X2.
        Assert.Equal(5, Time.time - start, 1);
    }

    [Fact]
    public void RoadBlockerEndsTheRunSavingHighScoreAndCoins()
    {
        PlayerPrefs.SetInt("coins", 10);
        Play();
        Until(() => RoadScript.dead, 1000);
        Frames(1);
        Assert.Equal("Base Layer.Dead", State);
        Assert.Equal(1, Count("sound: death sound play"));
        // The saved high score is at least 1000 and at most the score GuiX holds, and the coins
        // come to one more than the 10 seeded.
        Assert.InRange(PlayerPrefs.GetInt("highscore"), 1000, Obj("Main_flow").GetComponent<GuiX>().Score);
        Assert.Equal(11, PlayerPrefs.GetInt("coins"));
        // A bus collider is moved onto the dead player; the coins are not saved again and no
        // second death sound plays.
        Player.scene.First(o => o.tag == "bus" && o.activeInHierarchy && o.GetComponent<Collider>() != null).transform.position = Player1.position;
        Frames(1);
        Assert.Equal(11, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, Count("sound: death sound play"));
    }

    [Fact]
    public void EnemyEndsTheRunAndTurnsToSmokeKeepingABetterHighScore()
    {
        PlayerPrefs.SetInt("highscore", 1000000);
        PlayerPrefs.SetInt("coins", 5);
        Play();
        // Swiping right puts the player in lane -13, where the enemy ends the run.
        Do("frames 110", "swipe right");
        Until(() => RoadScript.dead, 600);
        Frames(1);
        Assert.Equal("Base Layer.Dead", State);
        // After the hit, no enemy is left at x -13, and smoke appears at z -7.
        Assert.DoesNotContain(Player.scene, o => o.name == "enemy" && o.transform.position.x == -13);
        Assert.Equal(-7, Obj("smoke(Clone)").transform.position.z);
        // The seeded high score is higher than the run's, so it stays, and the coins stay at 5.
        Assert.Equal(1000000, PlayerPrefs.GetInt("highscore"));
        Assert.Equal(5, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void BusEndsTheRun()
    {
        KeepLeft();
        Until(() => OnRoad("traffic_static_") != null, 600);
        // 140 frames after the parked group arrives, two right swipes take the player from 13 to
        // -13, into the bus.
        Do("frames 140", "swipe right", "swipe right");
        Until(() => RoadScript.dead, 200);
        Frames(1);
        Assert.Equal("Base Layer.Dead", State);
        Assert.Equal(-13, Player1.position.x, 1);
        Assert.Contains(Player.scene, o => o.name == "bus" && o.transform.position.x == -13);
    }

    [Fact]
    public void GameOverShowsTheRunThenRetriesOrLeavesWithAnAdvert()
    {
        for (int run = 0; run < 2; run++)
        {
            Play();
            Do("frames 110", "swipe right");
            Until(() => RoadScript.dead, 600);
            // "GAME OVER" is not shown 90 frames after death and must appear within the next 20.
            Frames(90);
            Assert.False(Drawn("\"GAME OVER\""));
            Until(() => Drawn("\"GAME OVER\""), 20);
            Assert.Contains(Player.drawn, i => i.label.StartsWith("\"SCORE:\\t") && i.label.EndsWith("\\nCOINS:  \\t0\""));
            if (run == 0)
            {
                // Retrying loads level 1 a second time without an advert.
                Do("tap 250 850");
                Assert.Equal(2, Count("level 1"));
                Assert.Equal(0, Count(advert));
            }
        }
        // Leaving after the second run loads level 0 and shows one advert.
        Do("tap 550 850");
        Assert.Equal(2, Count("level 0"));
        Assert.Equal(1, Count(advert));
    }

    [Fact]
    public void FireKnocksOutTheEnemyAhead()
    {
        Play();
        Do("frames 110", "swipe right");
        Until(() => OnRoad("traffic_static_") != null, 600);
        var enemy = OnRoad("traffic_static_").transform.FindChild("enemy").gameObject;
        // Fire needs an enemy ahead, so it waits for a parked group and takes that group's enemy.
        Do(fire, "frames 1");
        Assert.Equal("Base Layer.Fire", State);
        Assert.Equal(1, Count("sound: gun sound play"));
        var bullet = Obj("bullet(Clone)").transform;
        var z = bullet.position.z;
        Frames(1);
        // The bullet's z falls each frame.
        Assert.True(bullet.position.z < z);
        Until(() => !enemy.active, 30);
        // When the enemy is switched off it is marked as killed, and smoke appears under the same
        // group.
        Assert.False(enemy.GetComponent<enemy_script>().notkilled);
        Assert.Contains(Player.scene, o => o.name == "smoke(Clone)" && o.transform.parent == enemy.transform.parent);
        Frames(30);
        // No second gun sound plays in the 30 frames after the shot.
        Assert.Equal(1, Count("sound: gun sound play"));
    }

    [Fact]
    public void MovingTrafficIsPinnedWhileParkedAndDrivesOnTheRoad()
    {
        KeepLeft();
        var car = Obj("car").transform;
        var z = car.position.z;
        Frames(10);
        // While its group is parked, the car's z does not change over 10 frames.
        Assert.Equal(z, car.position.z);
        Until(() => OnRoad("traffic_non_static_") != null, 1000);
        car = OnRoad("traffic_non_static_").transform.FindChild("car");
        z = car.localPosition.z;
        Frames(10);
        // On the road, the car's local z grows by 2.4 over 10 frames, which is 0.24 a frame.
        Assert.Equal(z + 2.4f, car.localPosition.z, 2);
    }

    [Fact]
    public void ParkedBusesAreRemovedAtTheEndOfTheRoad()
    {
        KeepLeft();
        Until(() => OnRoad("traffic_static_") != null, 600);
        var group = OnRoad("traffic_static_").transform;
        var bus = group.FindChild("bus").gameObject;
        // Once the group reaches z 370, its bus is gone from the scene and from the group's
        // children.
        Until(() => group.position.z >= 370, 1000);
        Frames(1);
        Assert.DoesNotContain(bus, Player.scene);
        Assert.Null(group.FindChild("bus"));
    }

    [Fact]
    public void ParkedGroupsHideTheirChildrenOffTheRoad()
    {
        Play();
        Frames(1);
        // Enemies in every group are switched off by the first frame, and all children of the
        // group on the road are on.
        Assert.All(Player.scene.Where(o => o.name == "enemy"), o => Assert.False(o.active));
        Until(() => OnRoad("traffic_static_") != null, 600);
        Frames(1);
        Assert.All(OnRoad("traffic_static_").transform.Cast<Transform>(), t => Assert.True(t.active));
    }

    [Fact]
    public void TrafficMainHidesItsChildren()
    {
        Play();
        // The parked car under the traffic main object is switched off.
        Assert.False(Obj("parked car").active);
    }

    [Fact]
    public void SpriteStepsItsSheetAndMovesOnArrowKeys()
    {
        Play();
        var sheet = Obj("sprite");
        var material = sheet.GetComponent<sprite>().thisMaterial;
        // The sprite sheet's texture offset changes within 10 frames, and each frame spans 0.1 of
        // the texture width.
        Assert.Equal("sprites/player/10-20", material.mainTexture.name);
        var offset = material.mainTextureOffset;
        Frames(10);
        Assert.NotEqual(offset, material.mainTextureOffset);
        Assert.Equal(0.1f, material.mainTextureScale.x, 3);
        var at = sheet.transform.position;
        // Key up moves the sprite 2 in y and key left moves it 1 in x.
        Do("key up", "key left");
        Assert.Equal((at.x + 1, at.y + 2), (sheet.transform.position.x, sheet.transform.position.y));
    }

    [Fact]
    public void MeshRisesEveryFrame()
    {
        Play();
        var mesh = Obj("mesh").GetComponent<MeshFilter>().mesh;
        var y = mesh.vertices[2].y;
        Frames(10);
        // Vertex 2 rises 0.2 over 10 frames, which is 0.02 a frame.
        Assert.Equal(y + 0.2f, mesh.vertices[2].y, 3);
    }

    [Fact]
    public void TestMoverAdvancesAlongZ()
    {
        Play();
        var z = Obj("test").transform.position.z;
        Frames(5);
        // The test object moves 1 along z each frame, and "renderer True" has been printed more
        // than 5 times.
        Assert.Equal(z + 5, Obj("test").transform.position.z);
        Assert.True(Count("renderer True") > 5);
    }

    [Fact]
    public void OlderControllerEasesOnSwipes()
    {
        Play();
        Do("swipe right", "frames 20");
        // The runner moves to -13 on a right swipe, goes back to 0 after right then left, and is
        // at height 2 after a jump and 60 frames.
        Assert.Equal(-13, Obj("runner 2").transform.position.x, 1);
        Do("swipe right", "swipe left", "frames 20");
        Assert.Equal(0, Obj("runner 2").transform.position.x, 1);
        Do("swipe up", "frames 60");
        Assert.Equal(2, Obj("runner 2").transform.position.y, 1);
    }

    [Fact]
    public void RoadTrafficTakesOneScreenshotWhenAsked()
    {
        Play();
        Obj("static-trafic-1-a").GetComponent<Road_traffic>().screenshot = true;
        Frames(3);
        // Setting the screenshot flag gives one screenshot request over 3 frames.
        Assert.Equal(1, Count("screenshot asked for: screenshot.png"));
    }
}
