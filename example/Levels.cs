// The host's part of the game: the levels and prefabs that Unity's scenes hold, built on the engine
// stand-in with the game's own scripts, named as the scripts find them. Art is blank placeholders.
using System;
using UnityEngine;

public static class Levels
{
    /// <summary>Registers a builder for each level the game's scripts load.</summary>
    public static void Register()
    {
        // Each name must match a string that a script passes to Application.LoadLevel, since
        // Engine.LoadPending throws for a name it does not hold. The loop builds Location01 to
        // Location04, the names that BackGroundLoading forms from "Location0" and
        // Controller.location 1 to 4. All four stages share one builder, so they differ only in
        // what the scripts do with Controller.location.
        Engine.Register("MenuMain", MenuMain);
        Engine.Register("MenuSelect", MenuSelect);
        Engine.Register("MenuLocation", MenuLocation);
        for (int i = 1; i <= 4; i++) Engine.Register("Location0" + i, Run);
    }

    static void Common()
    {
        // Controller.Start plays this object's AudioSource unless music is 1, so the clip has to
        // sit on the same object as Controller.
        GameObject controller = new GameObject("Controller");
        controller.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
        controller.AddComponent<Controller>();
        // The scripts reach these ad objects by name. AdStandIn only counts the Show, Hide and
        // ShowAdPlacementXYZ messages, and Program.Print reads those counts back.
        foreach (string sdk in new[] { "Admob_Banner", "Ads_Initialize", "DisplaySdk" })
            new GameObject(sdk).AddComponent<AdStandIn>();
    }

    static void MenuMain()
    {
        Common();
        // Gui sets the script's own positionX, positionY, sizeX and sizeY fields rather than a
        // GUITexture, because these buttons draw themselves in OnGUI.
        Gui<MainMenuButtonPlay>("Play", 540, 260, 200, 100);
        Gui<ButtonMoreGames>("MoreGames", 540, 400, 200, 80);
        Button("FaceBook", 100, 640).AddComponent<ButtonFaceBook>();
        Button("Exit", 1180, 60).AddComponent<ButtonExit>();
        Button("Music", 100, 60).AddComponent<ButtonMusic>();
        // Music and MusicOff are built at the same point, 100, 60; the two scripts decide between
        // them which one shows.
        Button("MusicOff", 100, 60).AddComponent<ButtonMusicNo>();
        Button("VolumeLess", 260, 60).AddComponent<ButtonVolumeLess>();
        Button("VolumeMore", 420, 60).AddComponent<ButtonVolumeMore>();
        new GameObject("VolumeController").AddComponent<ButtonVolumeController>();
        GameObject panel = new GameObject("ShopPanel");
        // The popup is built outside the scene as a prefab. It appears only when ButtonShop
        // instantiates it, and Engine.Clone then adds the copy to the scene.
        Button("Shop", 1180, 640, parent: panel).AddComponent<ButtonShop>().iap = Popup("IapPopup", "iap", "Shop");
        new GameObject("ChartBoost").AddComponent<ChartBoost_Load>();
    }

    static void MenuSelect()
    {
        Common();
        GameObject locker = Button("Locker", 640, 300);
        // Label positions are fractions of the screen, while Button positions are pixels. Here 0.5
        // and 0.55 place the price near the centre, and the script gets the Locker button to work
        // with.
        Label("Price", "", 0.5f, 0.55f).AddComponent<playerPriceController>().locker = locker;
        // Screen.width is read when the level is built. Button divides the x by the width again,
        // so the button lands at 0.74 of whatever width the screen has.
        Button("Buy", 0.74f * Screen.width, 420).AddComponent<ButtonBuy>().info = Popup("InfoNotice", "info", "Not enough coins");
        Gui<ButtonPlayMenuSelect>("Play", 350, 560, 300, 100);
        Gui<ButtonHomeMenuLocation>("Home", 40, 40, 150, 80);
        Button("Previous", 100, 300).AddComponent<ButtonSelectPlayer>().step = -1;
        Button("Next", 1180, 300).AddComponent<ButtonSelectPlayer>().step = 1;
    }

    static void MenuLocation()
    {
        Common();
        // The loading label is a prefab kept out of the scene. BackGroundLoading.Start loads the
        // chosen stage, so it must run only in the copy that a stage button instantiates.
        GameObject loading = Label("backGroundLoading", "Loading...", 0.5f, 0.5f, inScene: false);
        loading.AddComponent<BackGroundLoading>();
        Button("Stage1", 160, 250, 240, 160).AddComponent<ButtonLocation01>().backGroundLoading = loading;
        Button("Stage2", 480, 250, 240, 160).AddComponent<ButtonLocation02>().backGroundLoading = loading;
        Button("Stage3", 800, 250, 240, 160).AddComponent<ButtonLocation03>().backGroundLoading = loading;
        Button("Stage4", 1120, 250, 240, 160).AddComponent<ButtonLocation04>().backGroundLoading = loading;
        // One notice prefab is shared by all three buy buttons.
        GameObject info = Popup("InfoNotice", "info", "Not enough coins");
        Button("BuyStage2", 0.74f * Screen.width, 470).AddComponent<City02ButtonBuy>().info = info;
        Button("BuyStage3", 0.26f * Screen.width, 470).AddComponent<City03ButtonBuy>().info = info;
        Button("BuyStage4", 0.74f * Screen.width, 620).AddComponent<City04ButtonBuy>().info = info;
        Label("PriceStage2", "", 0.74f, 0.57f).AddComponent<City02PriceController>();
        Label("PriceStage3", "", 0.26f, 0.57f).AddComponent<City03PriceController>();
        Label("PriceStage4", "", 0.74f, 0.78f).AddComponent<City04PriceController>();
    }

    static void Run()
    {
        Common();
        new GameObject("GamePlay").AddComponent<GamePlayController>();
        Message321GO countdown = new GameObject("Countdown").AddComponent<Message321GO>();
        countdown.three = Label("three", "3", 0.5f, 0.4f, inScene: false);
        countdown.two = Label("two", "2", 0.5f, 0.4f, inScene: false);
        countdown.one = Label("one", "1", 0.5f, 0.4f, inScene: false);
        countdown.go = Label("go", "GO", 0.5f, 0.4f, inScene: false);

        // The name and the tag are both Player: Program.Print finds the object by the name
        // "Player".
        GameObject player = new GameObject("Player") { tag = "Player" };
        AudioSource runSound = player.AddComponent<AudioSource>();
        runSound.clip = new AudioClip { name = "run" };
        runSound.Play();
        // Engine.Triggers sends OnTriggerEnter whenever this box begins to overlap the box of an
        // obstacle or a pickup.
        player.AddComponent<Collider>().size = new Vector3(0.3f, 2, 0.6f);
        player.AddComponent<Player>();
        // The rider is made a child of the player, so Engine.Add and Engine.Remove take it into
        // the scene and out of it together with the player.
        GameObject rider = Make("PlayerObject", player);
        rider.AddComponent<Animation>();
        rider.AddComponent<AudioSource>();
        PlayerObject playerObject = rider.AddComponent<PlayerObject>();
        playerObject.playerFall = new AnimationClip { name = "fall" };
        playerObject.run = new AnimationClip { name = "run" };
        playerObject.jump = new AnimationClip { name = "jump" };
        playerObject.jump02 = new AnimationClip { name = "jump02" };
        playerObject.crouch = new AnimationClip { name = "crouch" };
        playerObject.money = new AudioClip { name = "coin" };
        playerObject.times = new AudioClip { name = "times" };
        playerObject.magnet = new AudioClip { name = "magnet" };
        playerObject.skateUp = new AudioClip { name = "skateUp" };
        playerObject.skateDown = new AudioClip { name = "skateDown" };
        playerObject.crash = new AudioClip { name = "crash" };
        // The score table is a prefab kept out of the scene, built by ScoreTable below.
        playerObject.scoreTable = ScoreTable();
        GameObject shadow = Make("PlayerShadow", rider);
        shadow.AddComponent<Animation>();
        shadow.AddComponent<PlayerShadow>();
        // The two emitters are children of the player, placed 40 and 30 units ahead along z.
        GameObject blocks = Make("RoadBlocksEmitter", player);
        blocks.transform.position = new Vector3(0, 0, 40);
        blocks.AddComponent<RoadBlocksEmitterAAA>().vehicles = Vehicles();
        GameObject coins = Make("MoneyEmitter", player);
        coins.transform.position = new Vector3(0, 0, 30);
        coins.AddComponent<MoneyEmitter>().money = Coins();

        // The tuple assignments lay out the Pause menu's two OnGUI buttons as x, y, width and
        // height, with Menu to the left of Continue.
        Pause pause = Button("Pause", 1220, 50, 80, 80).AddComponent<Pause>();
        (pause.positionXMenu, pause.positionYMenu, pause.sizeXMenu, pause.sizeYMenu) = (420, 300, 200, 100);
        (pause.positionXContinue, pause.positionYContinue, pause.sizeXContinue, pause.sizeYContinue) = (660, 300, 200, 100);
        Label("Money", "", 0.05f, 0.05f).AddComponent<MoneyController>();
        Label("Speed", "", 0.05f, 0.12f).AddComponent<VariableTester>();
    }

    /// <summary>The 40 obstacles: each obstacle script with a layout script; every fifth in a holder.</summary>
    static GameObject[] Vehicles()
    {
        // Index i takes obstacles[i % 4] and layouts[i % 7]. Because 4 and 7 share no factor,
        // slots 0 to 27 hold each of the 28 pairs once, and slots 28 to 39 repeat the first 12.
        // For example, i = 5 gives CollisionUp with Container03.
        Type[] obstacles = { typeof(CollisionDown), typeof(CollisionUp), typeof(CollisionUpDown), typeof(Grids) };
        Type[] layouts = { typeof(Center2Lanes), typeof(CenterObject), typeof(CenterObjectLane010203), typeof(CenterObjectflip),
            typeof(Container02), typeof(Container03), typeof(Container04) };
        GameObject[] vehicles = new GameObject[40];
        for (int i = 0; i < vehicles.Length; i++)
        {
            GameObject vehicle = vehicles[i] = Make(obstacles[i % 4].Name, inScene: false);
            // Slots 0, 5, 10 and so on up to 35, eight in all, become a holder object carrying
            // DestroyHolder. The obstacle's scripts and collider then go on a child with the same
            // name.
            if (i % 5 == 0)
            {
                vehicle.AddComponent<DestroyHolder>();
                // vehicles[i] keeps the holder; only the local variable moves on to the child.
                vehicle = Make(obstacles[i % 4].Name, vehicles[i], false);
            }
            vehicle.AddComponent(layouts[i % 7]);
            vehicle.AddComponent(obstacles[i % 4]);
            vehicle.AddComponent<Collider>().size = new Vector3(0.5f, 2, 0.5f);
        }
        return vehicles;
    }

    /// <summary>Three coins and a magnet.</summary>
    static GameObject[] Coins()
    {
        GameObject magnetController = Make("magnetController", inScene: false);
        magnetController.AddComponent<MagnetController>();
        GameObject[] money = new GameObject[4];
        for (int i = 0; i < money.Length; i++)
        {
            // Slots 0 to 2 are coins carrying Money, and slot 3 is the magnet. The magnet holds
            // the magnetController prefab, whose copy turns the magnet on for a while.
            money[i] = Make(i < 3 ? "coin" : "magnet", inScene: false);
            money[i].AddComponent<Collider>().size = new Vector3(0.3f, 1, 0.3f);
            if (i < 3) money[i].AddComponent<Money>();
            else money[i].AddComponent<Magnet>().magnetController = magnetController;
        }
        return money;
    }

    static GameObject ScoreTable()
    {
        GameObject table = Make("scoreTable", inScene: false);
        // The newHighScore label is made outside the table. Engine.Clone redirects only references
        // into the tree it copies, so every copy of the table points at this one label.
        Label("Total", "", 0.5f, 0.35f, table, false).AddComponent<ScoreTableTotal>().newHighScore =
            Label("newHighScore", "New record!", 0.5f, 0.25f, inScene: false);
        Label("TotalMoney", "", 0.5f, 0.45f, table, false).AddComponent<ScoreTableTotalMoney>();
        Button("PlayAgain", 640, 560, parent: table, inScene: false).AddComponent<ButtonPlayOld>();
        Gui<ButtonHomeMenuLocation>("Home", 40, 40, 150, 80, table, false);
        GameObject ads = Make("Ads", table, false);
        ads.AddComponent<ChartBoost_Show>();
        ads.AddComponent<DisplayIO_Show>();
        // The Ad label is likewise kept outside the table, so each copy of the table shares it.
        ads.AddComponent<Admob_Show>().load = Label("load", "Ad", 0.5f, 0.9f, inScene: false);
        return table;
    }

    static GameObject Make(string name, GameObject parent = null, bool inScene = true)
    {
        // Objects made with inScene false act as prefabs. Engine.Clone builds its copies with the
        // same flag false and then adds them to the scene itself.
        GameObject go = new GameObject(name, inScene);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>A blank GUITexture centred at a screen point, with a click sound.</summary>
    static GameObject Button(string name, float x, float y, float width = 160, float height = 80, GameObject parent = null, bool inScene = true)
    {
        GameObject go = Make(name, parent, inScene);
        // Pixels are turned into screen fractions for the transform. The pixel inset then centres
        // the texture on that point: width 160 and height 80 give the inset (-80, -40, 160, 80),
        // so the button spans 80 pixels on either side of x.
        go.transform.position = new Vector3(x / Screen.width, y / Screen.height, 0);
        go.AddComponent<GUITexture>().pixelInset = new Rect(-width / 2, -height / 2, width, height);
        go.AddComponent<AudioSource>().clip = new AudioClip { name = "click" };
        return go;
    }

    /// <summary>A GUIText at a screen point given in parts of the screen.</summary>
    static GameObject Label(string name, string text, float x, float y, GameObject parent = null, bool inScene = true)
    {
        GameObject go = Make(name, parent, inScene);
        // The x and y given here are already fractions of the screen, so Label uses them
        // unchanged.
        go.transform.position = new Vector3(x, y, 0);
        go.AddComponent<GUIText>().text = text;
        return go;
    }

    /// <summary>A prefab whose child, named as the scripts find it, shows a notice.</summary>
    static GameObject Popup(string name, string child, string text)
    {
        GameObject popup = Make(name, inScene: false);
        // The child's name is the one the scripts look up on the popup, such as "info" or "iap".
        Label(child, text, 0.5f, 0.5f, popup, false);
        return popup;
    }

    /// <summary>An OnGUI button script, placed through its positionX, positionY, sizeX and sizeY.</summary>
    static T Gui<T>(string name, float x, float y, float width, float height, GameObject parent = null, bool inScene = true) where T : MonoBehaviour, new()
    {
        GameObject go = Make(name, parent, inScene);
        go.AddComponent<AudioSource>().clip = new AudioClip { name = "click" };
        T button = go.AddComponent<T>();
        // Each T must declare public float fields with these four names. A missing name makes
        // GetField return null, and SetValue then throws.
        foreach ((string field, float value) in new[] { ("positionX", x), ("positionY", y), ("sizeX", width), ("sizeY", height) })
            typeof(T).GetField(field).SetValue(button, value);
        return button;
    }
}
