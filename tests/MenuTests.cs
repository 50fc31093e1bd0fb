/*
 * Drives the menu scenes as a player would and checks their effect on Controller's static fields,
 * PlayerPrefs and the Application record. Each test first loads a level, which takes two frames,
 * then clicks GUITextures or GUI buttons through GameTest's helpers. Each click is a press frame
 * followed by a release frame. Some tests set Controller fields directly, between frames, to reach
 * a state without playing up to it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 11: start, the main menu, the character and location screens.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void StartHoldsStartingValuesThenReadsSavedOnesAndPlaysMusic()
    {
        // GameTest's constructor restored these before this test, so the values a previous test
        // left cannot show up here.
        Assert.Equal((1, 1, 5, 1, true, 1), (Controller.player, Controller.player01, Controller.volume, Controller.times, Controller.fuel, Controller.location));
        // The saves go in before the level loads, because the menu's start reads them.
        PlayerPrefs.SetInt("TotalMoney", 250);
        PlayerPrefs.SetInt("Record", 90);
        PlayerPrefs.SetInt("player03", 1);
        PlayerPrefs.SetInt("player06", 1);
        PlayerPrefs.SetInt("location04", 1);
        Load("MenuMain");
        // player02 and location02 were never saved, so they read as 0, the default GetInt gives
        // for a missing key.
        Assert.Equal((250, 90, 0, 1, 1, 0, 1), (Controller.totalMoney, Controller.record, Controller.player02, Controller.player03,
            Controller.player06, Controller.location02, Controller.location04));
        Assert.True(Get<AudioSource>("Controller").isPlaying);
    }

    [Fact]
    public void MusicSavedOffStaysOffAtStart()
    {
        // In this game a saved Music of 1 means off, which is why the Controller's source stays
        // silent.
        PlayerPrefs.SetInt("Music", 1);
        Load("MenuMain");
        Assert.Equal(1, Controller.music);
        Assert.False(Get<AudioSource>("Controller").isPlaying);
    }

    [Fact]
    public void PlayLoadsMenuSelect()
    {
        Load("MenuMain");
        // The button was drawn in the second loading frame, so it is already in GUI.drawn when
        // ClickButton looks for it.
        ClickButton("MainMenuButtonPlay");
        Assert.Equal("MenuSelect", Application.loadedLevelName);
    }

    [Fact]
    public void MoreGamesAndFaceBookOpenTheirPagesWithASound()
    {
        Load("MenuMain");
        ClickButton("ButtonMoreGames");
        // Only the start of the address is checked.
        Assert.StartsWith("https://play.google.com/store/apps/developer", Application.openedURLs[0]);
        Assert.True(Get<AudioSource>("MoreGames").isPlaying);
        Click("FaceBook");
        // Skip(1) drops the page the first click opened, so Single proves the FaceBook click added
        // exactly one page.
        Assert.Equal("https://www.facebook.com/example.page", Assert.Single(Application.openedURLs.Skip(1)));
        Assert.True(Get<AudioSource>("FaceBook").isPlaying);
    }

    [Fact]
    public void ExitQuits()
    {
        Load("MenuMain");
        Click("Exit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ExitIsRefusedWhileTheShopShowsOrAQuestionIs()
    {
        Load("MenuMain");
        Controller.showingQuestion = true;
        Click("Exit");
        Assert.False(Application.quitRequested);
        Controller.showingQuestion = false;
        // Opening the shop is enough to block Exit; the flag set above has already been cleared.
        Click("Shop");
        Click("Exit");
        Assert.False(Application.quitRequested);
    }

    [Fact]
    public void MusicButtonFlipsMusicSavesItAndShowsTheOffIcon()
    {
        Load("MenuMain");
        Assert.False(Get<GUITexture>("MusicOff").enabled);
        Click("Music");
        Assert.Equal((1, 1), (Controller.music, PlayerPrefs.GetInt("Music")));
        Assert.False(Get<AudioSource>("Controller").isPlaying);
        Assert.True(Get<GUITexture>("MusicOff").enabled);
        // A second click undoes the first, covering both directions of the flip.
        Click("Music");
        Assert.Equal((0, 0), (Controller.music, PlayerPrefs.GetInt("Music")));
        Assert.True(Get<AudioSource>("Controller").isPlaying);
        Assert.False(Get<GUITexture>("MusicOff").enabled);
    }

    [Fact]
    public void VolumeStepsWithinZeroToFiveAndSetsTheListener()
    {
        Load("MenuMain");
        // Volume starts at 5, its upper bound, so VolumeMore leaves it unchanged.
        Click("VolumeMore");
        Assert.Equal(5, Controller.volume);
        Click("VolumeLess");
        Assert.Equal(4, Controller.volume);
        // The listener is compared only after a further frame; 4 × 0.2 gives 0.8, checked to 3
        // decimals.
        Engine.Frame();
        Assert.Equal(Controller.volume * 0.2f, AudioListener.volume, 3);
        // From 4, four clicks reach 0; the fifth shows that the value does not go below 0.
        for (int i = 0; i < 5; i++) Click("VolumeLess");
        Engine.Frame();
        Assert.Equal((0, 0f), (Controller.volume, AudioListener.volume));
        Click("VolumeMore");
        Assert.Equal(1, Controller.volume);
    }

    [Fact]
    public void ShopOpensOnePopupAndRemovesItsPanel()
    {
        Load("MenuMain");
        Click("Shop");
        Assert.Equal(1, Count("IapPopup(Clone)"));
        Assert.NotNull(GameObject.Find("iap"));
        Assert.Null(GameObject.Find("ShopPanel"));
    }

    [Fact]
    public void CharacterScreenPlacesItsButtonsByTheSelectedCharactersLock()
    {
        Controller.player = 2;
        Load("MenuSelect");
        // A GUITexture sits at x × 1280 pixels, so x = 2 puts Home far past the right edge. Only
        // Buy, at 0.74, can be reached for a locked character.
        Assert.Equal((0.74f, 2f), (GameObject.Find("Buy").transform.position.x, GameObject.Find("Home").transform.position.x));
        Assert.Equal(800f, Get<ButtonPlayMenuSelect>("Play").positionX);
        Assert.Equal("$ 100", Get<GUIText>("Price").text);
        Assert.Equal(GameObject.Find("Locker").transform.position.x, GameObject.Find("Price").transform.position.x);
        // The extra frame lets the screen redraw the price for the new selection, player 3.
        Click("Next");
        Engine.Frame();
        Assert.Equal((3, "$ 200"), (Controller.player, Get<GUIText>("Price").text));
        // Player 1 is set directly, so the next frame shows the unlocked layout: Buy off screen,
        // Home at 0.86 and Play at 350.
        Controller.player = 1;
        Engine.Frame();
        Assert.Equal((2f, 0.86f), (GameObject.Find("Buy").transform.position.x, GameObject.Find("Home").transform.position.x));
        Assert.Equal(350f, Get<ButtonPlayMenuSelect>("Play").positionX);
        ClickButton("ButtonPlayMenuSelect");
        Assert.Equal("MenuLocation", Application.loadedLevelName);
        // The script drawing the home button on this screen is named ButtonHomeMenuLocation, and
        // clicking it loads MenuMain.
        Load("MenuSelect");
        ClickButton("ButtonHomeMenuLocation");
        Assert.Equal("MenuMain", Application.loadedLevelName);
    }

    [Fact]
    public void BuyingACharacterChargesSavesAndUnlocksIt()
    {
        Load("MenuSelect");
        // Entries 0 and 1 are unused, so prices[player] reads directly; for example player 4 costs
        // 300.
        int[] prices = { 0, 0, 100, 200, 300, 400, 500 };
        for (int player = 2; player <= 6; player++)
        {
            Controller.player = player;
            // Giving exactly the price means a purchase must leave 0 coins.
            Controller.totalMoney = prices[player];
            Engine.Frame();
            Click("Buy");
            string key = "player0" + player;
            // The default of -1 tells a saved 0 apart from a key that was never written.
            Assert.Equal((0, 1, 0), (Controller.totalMoney, PlayerPrefs.GetInt(key), PlayerPrefs.GetInt("TotalMoney", -1)));
            // Reflection reads the Controller field named like the key, for example player05.
            Assert.Equal(1, (int)typeof(Controller).GetField(key).GetValue(null));
            Assert.Null(GameObject.Find("info"));
        }
        Assert.True(Get<AudioSource>("Buy").isPlaying);
    }

    [Fact]
    public void TooFewCoinsShowOneNoticeAndChargeNothing()
    {
        Controller.player = 3;
        Load("MenuSelect");
        Controller.totalMoney = 150;
        // 150 is below player 3's price of 200, so both clicks fail, and the second must not add a
        // second notice.
        Click("Buy");
        Click("Buy");
        Assert.Equal(1, Count("InfoNotice(Clone)"));
        Assert.Equal((150, 0), (Controller.totalMoney, Controller.player03));
    }

    [Fact]
    public void BuyingALocationChargesSavesUnlocksAndHidesItsPrice()
    {
        Load("MenuLocation");
        Assert.Equal("$ 300", Get<GUIText>("PriceStage2").text);
        int[] prices = { 0, 0, 300, 600, 900 };
        for (int stage = 2; stage <= 4; stage++)
        {
            // Each stage gets its price plus its own number, so a purchase leaves exactly that
            // number. For example, stage 3 gets 603 and keeps 3.
            Controller.totalMoney = prices[stage] + stage;
            Click("BuyStage" + stage);
            Engine.Frame();
            string key = "location0" + stage;
            Assert.Equal((stage, 1, stage), (Controller.totalMoney, PlayerPrefs.GetInt(key), PlayerPrefs.GetInt("TotalMoney", -1)));
            Assert.Equal(1, (int)typeof(Controller).GetField(key).GetValue(null));
            Assert.False(Get<GUIText>("PriceStage" + stage).enabled);
            // After the purchase its Buy texture is parked at x = 2, off screen.
            Assert.Equal(2f, GameObject.Find("BuyStage" + stage).transform.position.x);
        }
    }

    [Fact]
    public void ALocationWithTooFewCoinsShowsOneNotice()
    {
        Load("MenuLocation");
        Controller.totalMoney = 100;
        // Stage 3 costs 600, more than 100 coins.
        Click("BuyStage3");
        Click("BuyStage3");
        Assert.Equal((1, 100, 0), (Count("InfoNotice(Clone)"), Controller.totalMoney, Controller.location03));
    }

    [Fact]
    public void AnUnlockedStageShowsTheLoadingBackgroundAndLoadsItsLevel()
    {
        Load("MenuLocation");
        // Stage 3 is still locked, so the click neither loads it nor shows the loading background.
        Click("Stage3");
        Assert.Equal(("MenuLocation", 1, 0), (Application.loadedLevelName, Controller.location, Count("backGroundLoading(Clone)")));
        Controller.location03 = 1;
        // The press alone selects the stage and shows the background; the level loads only on the
        // release that follows.
        Press(Centre(Get<GUITexture>("Stage3").screenRect));
        Assert.Equal((3, 1), (Controller.location, Count("backGroundLoading(Clone)")));
        Release();
        Assert.Equal("Location03", Application.loadedLevelName);
        Controller.location04 = 1;
        foreach (string stage in new[] { "Stage3", "Stage4" })
        {
            Load("MenuLocation");
            // After a click on BuyStage2, a click on an unlocked stage neither loads it nor shows
            // the background.
            Click("BuyStage2");
            Click(stage);
            Assert.Equal(("MenuLocation", 0), (Application.loadedLevelName, Count("backGroundLoading(Clone)")));
            Load("MenuLocation");
            // Setting the release before Press puts press and release in one frame, and one
            // background must still appear.
            Input.mouseReleased = true;
            Press(Centre(Get<GUITexture>(stage).screenRect));
            Assert.Equal(1, Count("backGroundLoading(Clone)"));
            Engine.Frame();
        }
    }
}
