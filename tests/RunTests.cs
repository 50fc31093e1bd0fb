/*
 * Plays runs on Location01 by loading the level, waiting out the four-second countdown and
 * advancing simulated time with Engine.Run. Events are produced with keys, tilt, touches,
 * SendMessage and prefab clones placed in front of the rider. Results are read back from
 * Controller's static fields, object counts, GUIText labels and the recorded clips and animations.
 * Put clones prefabs taken from the level's own emitters, so obstacles and pickups behave exactly
 * like spawned ones. Time steps are chosen around the game's timings: one second to the score
 * table, 0.6 seconds for jump and crouch, ten for the magnet.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 12 to 22: the run, its obstacles, coins, magnet, pause, score table and ads.</summary>
public class RunTests : GameTest
{
    /// <summary>
    /// This looks the rider up on every use, because each load builds a new scene with a new Player
    /// object.
    /// </summary>
    static Transform Rider => GameObject.Find("Player").transform;

    /// <summary>Loads a location and waits out the countdown.</summary>
    static void StartRun()
    {
        Load("Location01");
        // The countdown ends at 4 seconds (see the countdown test), so at 4.1 the run is under
        // way.
        Engine.Run(4.1f);
    }

    /// <summary>Instantiates one of the level's own prefabs ahead of the rider, lets it start, then puts it in the rider's lane.</summary>
    static GameObject Put(GameObject prefab, float ahead, float aside = 0)
    {
        // The clone is first placed at x 0 and given a frame to start. Its start can move it, the
        // way emitted blocks pick a lane, so its x is set only after that frame.
        GameObject clone = Object.Instantiate(prefab);
        clone.transform.position = new Vector3(0, 0, Rider.position.z + ahead);
        Engine.Frame();
        clone.transform.position = new Vector3(Rider.position.x + aside, 0, clone.transform.position.z);
        return clone;
    }

    /// <summary>
    /// Takes the first vehicle prefab in the emitter's list that carries the given script.
    /// </summary>
    static GameObject Vehicle(System.Type script) =>
        Get<RoadBlocksEmitterAAA>("RoadBlocksEmitter").vehicles.First(v => v.GetComponent(script) != null);

    static GameObject Pickup<T>() where T : Component =>
        Get<MoneyEmitter>("MoneyEmitter").money.First(m => m.GetComponent<T>() != null);

    /// <summary>
    /// Anything with one of these four scripts counts as an obstacle.
    /// </summary>
    static bool IsObstacle(GameObject go) => go.GetComponent<CollisionDown>() != null || go.GetComponent<CollisionUp>() != null
        || go.GetComponent<CollisionUpDown>() != null || go.GetComponent<Grids>() != null;

    [Fact]
    public void ARunResetsItsStateHidesTheBannerAndCountsDown()
    {
        (Controller.playerCrashed, Controller.isPaused, Controller.money, Controller.total, Controller.times, Controller.magnet) = (true, true, 50, 70, 3, true);
        Application.LoadLevel("Location01");
        Engine.Frame();
        // The banner is marked shown between the two loading frames, so the second frame's hiding
        // is what gets checked.
        Get<AdStandIn>("Admob_Banner").bannerShown = true;
        Engine.Frame();
        Assert.False(Get<AdStandIn>("Admob_Banner").bannerShown);
        Assert.Equal((false, false, false, 0, 0, 1, false), (Controller.playerCrashed, Controller.isPaused, Controller.canPlay,
            Controller.money, Controller.total, Controller.times, Controller.magnet));
        // Some frames have already passed, so distance is only bounded, not zero.
        Assert.InRange(Controller.distance, 0f, 1f);
        Assert.Equal(1, Count("three(Clone)"));
        // Countdown timing: three lasts 2 s, two runs from 2 to 3 s, one from 3 to 4 s. At 4 s go
        // appears and canPlay turns true; at 3.9 s it is still false.
        Engine.Run(2);
        Assert.Equal((0, 1), (Count("three(Clone)"), Count("two(Clone)")));
        Engine.Run(1);
        Assert.Equal((0, 1), (Count("two(Clone)"), Count("one(Clone)")));
        Engine.Run(0.9f);
        Assert.False(Controller.canPlay);
        Engine.Run(0.1f);
        Assert.Equal((0, 1, true), (Count("one(Clone)"), Count("go(Clone)"), Controller.canPlay));
    }

    [Fact]
    public void TheRiderMovesSpeedsUpSteersWithinTheRoadAndLeans()
    {
        StartRun();
        (float z, float speed, float distance) = (Rider.position.z, Controller.speed, Controller.distance);
        // The start speed is bounded, not exact, because frames have already run.
        Assert.InRange(speed, 8f, 8.5f);
        Input.keys.Add("right");
        Engine.Run(0.5f);
        Input.keys.Clear();
        // Holding right for 0.5 s moves the rider one unit sideways.
        Assert.Equal(1f, Rider.position.x, 2);
        // At roughly 8 to 9 units a second, 0.5 s covers 4 to 4.5 units of road.
        Assert.InRange(Rider.position.z - z, 4f, 4.5f);
        // distance grows by exactly the rider's forward movement.
        Assert.Equal(Rider.position.z - z, Controller.distance - distance, 2);
        Assert.True(Controller.speed > speed);
        Assert.Equal(Controller.speed.ToString(), Get<GUIText>("Speed").text);
        Input.acceleration = new Vector3(1, 0, 0);
        Engine.Run(1);
        // With full right tilt the rider stops at 1.07 and with full left tilt at −0.79, the
        // road's edges as these exact values show.
        Assert.Equal(1.07f, Rider.position.x);
        // The body leans past 30° while the shadow stays level.
        Assert.True(GameObject.Find("PlayerObject").transform.eulerAngles.y > 30);
        Vector3 shadow = GameObject.Find("PlayerShadow").transform.eulerAngles;
        Assert.Equal((0f, 0f, 0f), (shadow.x, shadow.y, shadow.z));
        Input.acceleration = new Vector3(-1, 0, 0);
        Engine.Run(1);
        Assert.Equal(-0.79f, Rider.position.x);
    }

    [Fact]
    public void UpJumpsAndASwipeDownCrouchesForSixTenthsOfASecond()
    {
        StartRun();
        (Animation body, AudioSource sound, AudioSource runSound) = (Get<Animation>("PlayerObject"), Get<AudioSource>("PlayerObject"), Get<AudioSource>("Player"));
        Input.keys.Add("up");
        // One frame of the key is enough to start the jump.
        Engine.Frame();
        Input.keys.Clear();
        Assert.True(Controller.isJumping);
        Assert.Contains(body.playing, new[] { "jump", "jump02" });
        Assert.Equal("PlayerShadow", Get<Animation>("PlayerShadow").playing);
        Assert.Equal("skateUp", sound.lastClip.name);
        Assert.False(runSound.isPlaying);
        Engine.Run(0.6f);
        // After 0.6 s the jump is over: the run animation and run sound are back, and the landing
        // clip has played.
        Assert.Equal((false, "run", true, "skateDown"), (Controller.isJumping, body.playing, runSound.isPlaying, sound.lastClip.name));
        // Each touch phase gets its own frame; beginning at y 300 and ending at y 100 is what this
        // test treats as a swipe down.
        Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(640, 300) });
        Engine.Frame();
        Input.touches.Add(new Touch { phase = TouchPhase.Ended, position = new Vector2(640, 100) });
        Engine.Frame();
        Assert.Equal((true, "crouch"), (Controller.isCrouch, body.playing));
        Engine.Run(0.6f);
        Assert.Equal((false, "run"), (Controller.isCrouch, body.playing));
    }

    [Fact]
    public void ObstaclesSpawnAtTheEmitterOnlyWhilePlayingTakeTheirLanesAndGoOncePassed()
    {
        Load("Location01");
        // At 3.9 s the countdown is still on, so no obstacle may exist yet.
        Engine.Run(3.9f);
        Assert.DoesNotContain(Engine.objects, IsObstacle);
        // Waits at most 60 frames for the first obstacle so the test cannot loop forever.
        for (int frame = 0; frame < 60 && !Engine.objects.Any(IsObstacle); frame++) Engine.Frame();
        GameObject block = Engine.objects.First(IsObstacle);
        Assert.Equal(GameObject.Find("RoadBlocksEmitter").transform.position.z, block.transform.position.z);
        // The lane and mirroring are checked a frame after spawning, once the block's start has
        // run.
        Engine.Frame();
        float[] lanes = { -0.42f, 0.19f, -0.69f, 0, 0.68f, 0.1979978f, -0.15f, 0.53f };
        Assert.Contains(block.transform.position.x, lanes);
        // A scale x of ±1 means the block may be mirrored.
        Assert.Contains(block.transform.localScale.x, new[] { 1f, -1f });
        // 5.1 units behind the rider is past the point where a block is removed; removal happens
        // at the end of the next frame.
        block.transform.position = new Vector3(0, 0, Rider.position.z - 5.1f);
        Engine.Frame();
        Assert.DoesNotContain(block, Engine.objects);
        GameObject holder = Put(Get<RoadBlocksEmitterAAA>("RoadBlocksEmitter").vehicles.First(v => v.GetComponent<DestroyHolder>() != null), -6);
        Engine.Frame();
        Assert.Contains(holder, Engine.objects);
        // A DestroyHolder 6 units back stays, but no object is still parented to it.
        Assert.DoesNotContain(Engine.objects, go => go.transform.parent == holder.transform);
        // At 21 units behind, the holder itself goes.
        holder.transform.position = new Vector3(0, 0, Rider.position.z - 21);
        Engine.Frame();
        Assert.DoesNotContain(holder, Engine.objects);
    }

    [Fact]
    public void RidingIntoAnObstacleCrashesAndShowsTheScoreTableASecondLater()
    {
        StartRun();
        // 1.5 units ahead at about 8 units/s is reached well within 0.3 s.
        Put(Vehicle(typeof(CollisionUpDown)), 1.5f);
        Engine.Run(0.3f);
        Assert.Equal((true, false), (Controller.playerCrashed, Controller.canPlay));
        Assert.Null(GameObject.Find("PlayerShadow"));
        Assert.False(Get<AudioSource>("Player").isPlaying);
        Assert.Equal(("fall", "crash"), (Get<Animation>("PlayerObject").playing, Get<AudioSource>("PlayerObject").lastClip.name));
        // The score table is not there yet; it appears about a second after the crash.
        Assert.Equal(0, Count("scoreTable(Clone)"));
        Engine.Run(1);
        Assert.Equal(1, Count("scoreTable(Clone)"));
    }

    [Fact]
    public void AJumpClearsOnlyLowObstaclesAndACrouchOnlyHighOnes()
    {
        // Each case gives an obstacle type, the key pressed one frame before it is placed, and
        // whether the rider must crash.
        foreach ((System.Type obstacle, string key, bool crashes) in new[]
        {
            (typeof(CollisionDown), "up", false), (typeof(CollisionDown), "down", true),
            (typeof(CollisionUp), "down", false), (typeof(CollisionUp), "up", true),
            (typeof(CollisionUpDown), "up", true), (typeof(Grids), "down", true),
        })
        {
            // Each case loads a fresh run, so one crash does not carry into the next case.
            StartRun();
            Input.keys.Add(key);
            Engine.Frame();
            Input.keys.Clear();
            Put(Vehicle(obstacle), 1.5f);
            Engine.Run(0.7f);
            Assert.Equal(crashes, Controller.playerCrashed);
        }
    }

    [Fact]
    public void CoinsSpawnAtTheEmitterAndATouchAddsTenTimesTheMultiplier()
    {
        Load("Location01");
        // 1.1 s is inside the countdown, so coins spawn before play starts, unlike obstacles.
        Engine.Run(1.1f);
        Vector3 emitter = GameObject.Find("MoneyEmitter").transform.position;
        GameObject spawned = Engine.objects.First(go => go.GetComponent<Money>() != null || go.GetComponent<Magnet>() != null);
        Assert.Equal(emitter.x, spawned.transform.position.x);
        // By the time it is read, the coin has moved up to one unit back from the emitter.
        Assert.InRange(emitter.z - spawned.transform.position.z, 0f, 1f);
        // A multiplier of 3 makes a coin worth 10 × 3 = 30.
        Controller.times = 3;
        int money = Controller.money;
        Put(Pickup<Money>(), 1);
        Engine.Run(0.3f);
        Assert.Equal(money + 30, Controller.money);
        Assert.Equal("coin", Get<AudioSource>("PlayerObject").lastClip.name);
        Assert.Equal("$ " + Controller.money, Get<GUIText>("Money").text);
    }

    [Fact]
    public void AMagnetPullsTheCoinsWithinReachForTenSeconds()
    {
        StartRun();
        Put(Pickup<Magnet>(), 1);
        // Both coins sit 0.6 units beside the rider: one 4 units ahead, one 14 ahead.
        GameObject near = Put(Pickup<Money>(), 4, 0.6f), far = Put(Pickup<Money>(), 14, 0.6f);
        Engine.Run(0.1f);
        Assert.True(Controller.magnet);
        Assert.Equal("magnet", Get<AudioSource>("PlayerObject").lastClip.name);
        Engine.Run(0.5f);
        // The near coin is pulled in and collected.
        Assert.DoesNotContain(near, Engine.objects);
        // The far coin is out of reach, so it keeps its 0.6 offset.
        Assert.Equal(Rider.position.x + 0.6f, far.transform.position.x, 3);
        // 0.1 + 0.5 + 9.5 = 10.1 s, just past the magnet's ten seconds.
        Engine.Run(9.5f);
        Assert.False(Controller.magnet);
        Assert.Equal(0, Count("magnetController(Clone)"));
    }

    [Fact]
    public void TimesRaisesTheMultiplierAndNoFuelEndsTheRunFourSecondsLater()
    {
        StartRun();
        GameObject rider = GameObject.Find("PlayerObject");
        // SendMessage uses RequireReceiver by default, so it also fails unless some component
        // handles Times. Times takes the multiplier from 1 to 2.
        rider.SendMessage("Times");
        Assert.Equal((2, "times"), (Controller.times, Get<AudioSource>("PlayerObject").lastClip.name));
        rider.SendMessage("NoFuel");
        // The run must still be alive at 3.9 s and over by 4.1 s, four seconds after NoFuel.
        Engine.Run(3.9f);
        Assert.False(Controller.playerCrashed);
        Engine.Run(0.2f);
        Assert.Equal((true, null, 1), (Controller.playerCrashed, Get<Animation>("PlayerObject").playing, Count("scoreTable(Clone)")));
    }

    [Fact]
    public void PauseStopsTimeUntilContinueAndMenuGoesHome()
    {
        StartRun();
        Click("Pause");
        // timeScale 0 makes deltaTime 0, which freezes movement and scaled timers; volume drops to
        // 0 while paused.
        Assert.Equal((0f, 0, true), (Time.timeScale, Controller.volume, Controller.isPaused));
        float z = Rider.position.z;
        Engine.Run(1);
        Assert.Equal(z, Rider.position.z);
        Controller.volume = 3;
        // A second Pause click while paused must leave the volume at 3.
        Click("Pause");
        Assert.Equal(3, Controller.volume);
        // The second button drawn by Pause continues the run, restoring timeScale 1 and the volume
        // of 5.
        ClickButton("Pause", 1);
        Assert.Equal((1f, 5, false), (Time.timeScale, Controller.volume, Controller.isPaused));
        Engine.Frame();
        Assert.True(Rider.position.z > z);
        Click("Pause");
        // The first button drawn by Pause goes to the main menu and also restores timeScale, so
        // the next scene is not frozen.
        ClickButton("Pause", 0);
        Assert.Equal(("MenuMain", 1f), (Application.loadedLevelName, Time.timeScale));
    }

    [Fact]
    public void TheScoreTableSavesTheTotalAddsItToTheCoinsAndMarksANewBest()
    {
        PlayerPrefs.SetInt("TotalMoney", 40);
        PlayerPrefs.SetInt("Record", 5);
        StartRun();
        Controller.money = 12;
        GameObject.Find("PlayerObject").SendMessage("Fall");
        // The total is coins plus truncated distance; for example, 12 + 33.7 gives 45.
        int total = (int)(12 + Controller.distance);
        Engine.Run(1.1f);
        Assert.Equal((total, total, 40 + total, 40 + total, total, total), (Controller.total, PlayerPrefs.GetInt("score"),
            Controller.totalMoney, PlayerPrefs.GetInt("TotalMoney"), Controller.record, PlayerPrefs.GetInt("Record")));
        // The new-best notice and the banner come a second after the table.
        Assert.Equal((0, false), (Count("newHighScore(Clone)"), Get<AdStandIn>("Admob_Banner").bannerShown));
        Engine.Run(1);
        Assert.Equal((1, true), (Count("newHighScore(Clone)"), Get<AdStandIn>("Admob_Banner").bannerShown));
        Assert.Equal(("$ " + total, "$ " + (40 + total)), (Get<GUIText>("Total").text, Get<GUIText>("TotalMoney").text));
        Click("PlayAgain");
        Assert.Equal("MenuSelect", Application.loadedLevelName);
    }

    [Fact]
    public void ARunBelowTheRecordShowsNoNoticeAndOneThatTiesItDoes()
    {
        StartRun();
        // 100000 cannot be reached in this run, so the record must not change.
        Controller.record = 100000;
        GameObject.Find("PlayerObject").SendMessage("Fall");
        Engine.Run(1.1f);
        Assert.Equal((100000, true), (Controller.record, Get<AdStandIn>("Admob_Banner").bannerShown));
        Engine.Run(1.1f);
        Assert.Equal(0, Count("newHighScore(Clone)"));
        StartRun();
        GameObject.Find("PlayerObject").SendMessage("Fall");
        // Setting the record equal to the total this run will score tests the tie, which still
        // counts as a new best.
        Controller.record = (int)(Controller.money + Controller.distance);
        Engine.Run(2.2f);
        Assert.Equal(1, Count("newHighScore(Clone)"));
    }

    [Fact]
    public void AdsLoadAndShowOnTheStandIns()
    {
        Load("MenuMain");
        // A second on the main menu is enough to load the interstitial.
        Engine.Run(1);
        Assert.True(ChartboostAd.Instance().loaded);
        StartRun();
        GameObject.Find("PlayerObject").SendMessage("Fall");
        Engine.Run(1.1f);
        // At 1.1 s after the fall, each of these two objects has shown once.
        Assert.Equal((1, 1), (Get<AdStandIn>("Ads_Initialize").shows, Get<AdStandIn>("DisplaySdk").placementsShown));
        Engine.Run(0.4f);
        // Showing the interstitial also marks it as no longer loaded.
        Assert.Equal((1, false), (ChartboostAd.Instance().shows, ChartboostAd.Instance().loaded));
        Engine.Run(0.6f);
        // A load object is then cloned, and it reloads the interstitial 0.4 s later.
        Assert.Equal(1, Count("load(Clone)"));
        Engine.Run(0.4f);
        Assert.True(ChartboostAd.Instance().loaded);
    }
}
