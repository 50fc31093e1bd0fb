// The host example: starts the game on the engine stand-in, reads typed commands from standard
// input, one a line, and prints the screen as text after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    const string Usage = "usage: click X Y | key left|right|up|down SECONDS | swipe up|down | tilt X | wait SECONDS";
    /// <summary>
    /// Counts the entries of Application.openedURLs that Print has already shown, so each URL is
    /// printed only once.
    /// </summary>
    static int urlsShown;

    static void Main()
    {
        Levels.Register();
        // The preferences file must be open before the first level runs, because Controller.Start
        // reads the saved values from it.
        PlayerPrefs.Open("game.prefs.txt");
        Application.LoadLevel("MenuMain");
        // The first level is built at the end of a frame, after that frame's Start pass. A second
        // frame is therefore needed before the level's Start and Update have run and the screen
        // can be printed.
        Engine.Frame();
        Engine.Frame();
        Print();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Words are split on spaces, and blank lines are skipped without an echo.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            // One more frame runs after every accepted command before the screen is printed.
            if (Do(words))
            {
                Engine.Frame();
                Print();
            }
            else Console.WriteLine(Usage);
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same under any locale. A bad number throws
    /// FormatException, which Do turns into the usage line.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static bool Do(string[] words)
    {
        try
        {
            switch (words[0])
            {
                case "click" when words.Length == 3:
                    // The press and the release each last one frame, because Engine.Frame clears
                    // the input at the end of every frame.
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                    Input.mousePressed = true;
                    Engine.Frame();
                    Input.mouseReleased = true;
                    Engine.Frame();
                    return true;
                case "key" when words.Length == 3 && new[] { "left", "right", "up", "down" }.Contains(words[1]):
                    Input.keys.Add(words[1]);
                    // The key stays down for the whole run. For example, "key left 0.5" holds it
                    // for round(0.5 × 30) = 15 frames.
                    Engine.Run(Number(words[2]));
                    Input.keys.Remove(words[1]);
                    return true;
                case "swipe" when words.Length == 2 && (words[1] == "up" || words[1] == "down"):
                    // A swipe begins at 640, 300 and ends one frame later 200 pixels higher or
                    // lower.
                    Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(640, 300) });
                    Engine.Frame();
                    Input.touches.Add(new Touch { phase = TouchPhase.Ended, position = new Vector2(640, words[1] == "up" ? 500 : 100) });
                    Engine.Frame();
                    return true;
                case "tilt" when words.Length == 2:
                    // The tilt stays set until the next tilt command; only Main's frame after the
                    // command runs with it here.
                    Input.acceleration = new Vector3(Number(words[1]), 0, 0);
                    return true;
                case "wait" when words.Length == 2:
                    Engine.Run(Number(words[1]));
                    return true;
            }
        }
        catch (FormatException) { }
        return false;
    }

    /// <summary>The level, its labels, images and buttons, what the stand-ins recorded, and the run's figures.</summary>
    static void Print()
    {
        Console.WriteLine("level " + Application.loadedLevelName);
        foreach (GameObject go in Engine.objects)
        {
            GUIText text = go.GetComponent<GUIText>();
            if (text != null && text.enabled && !string.IsNullOrEmpty(text.text))
                Console.WriteLine($"  text   {go.name}: {text.text}");
            GUITexture image = go.GetComponent<GUITexture>();
            // Images whose left edge lies at or beyond the screen width are left out.
            if (image != null && image.enabled && image.screenRect.x < Screen.width)
                Console.WriteLine($"  image  {go.name} {image.screenRect}");
            // Every object except the player that has a collider is listed when it lies between 1
            // unit behind the player and 15 units ahead of it along z.
            if (go.GetComponent<Collider>() != null && go.name != "Player")
            {
                Vector3 ahead = go.transform.position - GameObject.Find("Player").transform.position;
                if (ahead.z > -1 && ahead.z < 15) Console.WriteLine($"  ahead  {go.name} x {go.transform.position.x:0.00}, {ahead.z:0.0} ahead");
            }
        }
        foreach ((string owner, Rect rect) in GUI.drawn) Console.WriteLine($"  button {owner} {rect}");
        // Only the URLs opened since the last print are shown.
        foreach (string url in Application.openedURLs.Skip(urlsShown)) Console.WriteLine("  opened " + url);
        urlsShown = Application.openedURLs.Count;
        if (Application.quitRequested) Console.WriteLine("  quit");
        ChartboostAd chartboost = ChartboostAd.Instance();
        Console.WriteLine($"  ads    interstitial loaded {chartboost.loaded}, shown {chartboost.shows}" + string.Concat(Engine.objects
            .Select(go => go.GetComponent<AdStandIn>()).Where(ad => ad != null && (ad.shows > 0 || ad.placementsShown > 0))
            .Select(ad => $"; {ad.name} shown {ad.shows}{(ad.bannerShown ? " (banner up)" : "")}, placements {ad.placementsShown}")));
        GameObject rider = GameObject.Find("PlayerObject");
        if (rider != null)
            Console.WriteLine($"  rider  animation {rider.GetComponent<Animation>().playing ?? "none"}, last sound {rider.GetComponent<AudioSource>().lastClip?.name ?? "none"}");
        Console.WriteLine($"  money {Controller.money}, totalMoney {Controller.totalMoney}, speed {Controller.speed:0.00}, " +
            $"distance {Controller.distance:0.0}, canPlay {Controller.canPlay}, crashed {Controller.playerCrashed}, " +
            $"volume {Controller.volume}, music {Controller.music}, player {Controller.player}, record {Controller.record}");
    }
}
