/*
 * Plays the truck levels end to end: Level picks a level and enters the game, Deliver stops the
 * truck at the drop point, and the tests then read texts, canvases, stored coins and the loaded
 * scene index. Lines such as "wait 1" let time pass, and the delayed win panel, the countdown and
 * the sound prompts all depend on them. Output holds everything the program printed, so several
 * tests search it for scene loads or logged calls.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests : Scene
{
    static bool Active(string name) => Obj(name).activeSelf;
    static string Text(string name) => Get<Text>(name).text;
    static bool Shown(string canvas) => Get<Canvas>(canvas).enabled;

    /// <summary>
    /// The one-second wait covers the menu's delay before the game scene loads.
    /// </summary>
    void Level(int n) => Type("LevelSelection.Level" + n, "PlayScreen.Game", "wait 1");

    /// <summary>
    /// Speed 1 is slow enough for a drop; the four seconds cover the two before the win text and
    /// the two before the ending canvas.
    /// </summary>
    void Deliver() => Type("RCC_CarControllerV3.speed 1", "Player.OnTriggerStay cubegive", "wait 4");

    [Fact]
    public void LevelSetsUpStationsTrailersTerrainAndSnow()
    {
        Level(8);
        Assert.Equal("(413, 10.5, 690)", Obj("longTruckBus[0]").transform.position.ToString());
        Assert.True(Active("MainBusStGet[3]") && Active("PickerPointSt3") && Active("MainBusStGive[2]") && Active("DroperPointSt2"));
        Assert.False(Active("MainBusStGet[0]") || Active("DroperPointSt0"));
        Assert.True(Active("Semi") && !Active("Logger") && !Active("Tanker") && !Active("Trailer"));
        // Level 8 gets the snow set, with snow terrain textures, road and tree materials and
        // skybox and no plain terrain; level 2 below gets the plain set and no snow terrain.
        Assert.Equal("TerrainTextures[0]", Host.Find<teriancolor>("teriancolor").terrain.terrainData.splatPrototypes[0].texture.name);
        Assert.True(Active("Snow") && Active("SnowTerrain"));
        Assert.DoesNotContain(SceneManager.Objects, o => o.name == "SimpleTerrain");
        Assert.Equal("SnowMaterialOfRoad", Get<Renderer>("Road").material.name);
        Assert.Equal("SnowTree", Get<Renderer>("TreeObject2").material.name);
        Assert.Equal("SkyboxSnow", RenderSettings.skybox.name);
        Type("PauseSetting.MainMenu");
        Level(2);
        Assert.Equal("TerrainTexturesSimple[0]", Host.Find<teriancolor>("teriancolor").terrain.terrainData.splatPrototypes[0].texture.name);
        Assert.DoesNotContain(SceneManager.Objects, o => o.name == "SnowTerrain");
        Assert.True(Active("Logger") == false && Active("Semi"));
    }

    [Fact]
    public void DeliveryPaysTheLevelsCoinsAndMovesOn()
    {
        Level(1);
        Assert.Equal("1", Text("Checkpoints"));
        Assert.Equal("0%", Text("Damagetxt"));
        // At speed 1 the info trigger freezes the truck and shows the green panel with the attach
        // prompt.
        Type("RCC_CarControllerV3.speed 1", "Player.OnTriggerStay Info");
        Assert.Equal(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("Player").constraints);
        Assert.True(Active("GreenPanel"));
        Assert.Contains("Attach Logger", Text("GreenPanel"));
        Type("Player.MainCubeGet");
        Assert.True(!Active("Logger") && Active("LoggerInside") && Active("RCCTrailer") && Active("LoaderPanel"));
        Type("Player.OnTriggerStay cubegive", "wait 2");
        Assert.Equal("Congratulations! You Win", Text("WinLose"));
        Type("wait 2");
        Assert.True(Shown("EndingCanvas") && Active("Cmpltpanel") && Active("nextbtn") && !Active("trybtn"));
        // Winning level 1 pays 2000 coins, raises LevelNumber to 2 and all but stops time.
        Assert.Equal(2000, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
        Assert.True(Time.timeScale < 0.01f);
    }

    [Fact]
    public void DropIsRefusedWhenFastOrWithAPassengerWaiting()
    {
        Level(3);
        // Speed 2 is refused where speed 1 was accepted above; at speed 0, a drop made after the
        // pickup is still refused while a passenger waits, and no coins are paid.
        Type("RCC_CarControllerV3.speed 2", "Player.OnTriggerStay Info");
        Assert.Equal("Slow Down Your Speed", Text("WinLose"));
        Assert.False(Active("GreenPanel"));
        Type("RCC_CarControllerV3.speed 0", "Player.OnTriggerStay cubeget", "Player.OnTriggerStay cubegive", "wait 4");
        Assert.Equal("Passenger Waiting for You", Text("WinLose"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
    }

    [Fact]
    public void RewardIsForTheLevelJustWon()
    {
        Level(5);
        Deliver();
        Assert.Equal(2000, PlayerPrefs.GetInt("Coin"));
        Type("PauseSetting.MainMenu");
        Level(10);
        Deliver();
        // Level 5 paid 2000, so a total of 4500 means level 10 pays 2500, and LevelNumber moves to
        // one past the level just won.
        Assert.Equal(4500, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(11, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Fact]
    public void LastLevelsDropReturnsToTheMenu()
    {
        Level(15);
        Type("RCC_CarControllerV3.speed 1", "Player.OnTriggerStay cubegive", "wait 2");
        Assert.Equal(1, Application.loadedLevel);
        // Only output after the game scene loaded is searched, so the menu's own earlier loads
        // cannot satisfy the check.
        Assert.Contains("scene Loading\nscene PlayScreen", Output.Substring(Output.IndexOf("scene Game")));
    }

    [Fact]
    public void TenthCrashLosesAndWaterLosesAtOnce()
    {
        Level(1);
        // Ten crashes take the damage to 100 percent; the ending canvas appears two seconds after
        // the crash text.
        for (int i = 0; i < 10; i++) Type("Player.OnCollisionEnter");
        Assert.Equal("100%", Text("Damagetxt"));
        Assert.Equal("CRASHED", Text("WinLose"));
        Assert.False(Shown("EndingCanvas"));
        Type("wait 2");
        Assert.True(Shown("EndingCanvas") && Active("Lospanel") && Active("trybtn") && !Active("nextbtn"));
        Type("Player.Restart");
        Assert.False(Shown("EndingCanvas"));
        Type("Player.OnTriggerExit water");
        Assert.True(Active("Lospanel"));
        // Three pieces mean the game scene loaded twice, once by Level and once by Restart, while
        // the water loss loads nothing.
        Assert.Equal(3, Output.Split("scene Game").Length);
    }

    [Fact]
    public void TimerCountsDownPausesForThePanelAndLosesAtZero()
    {
        Level(2);
        Type("wait 0.1");
        Assert.Equal("02:00", Text("TimeText"));
        Type("wait 1");
        Assert.Equal("01:59", Text("TimeText"));
        Type("Player.OnTriggerStay Info", "wait 3");
        // Three seconds with the info panel open leave the clock at 01:59, so the countdown stops
        // while the panel is up; after Restart it runs out in 120 seconds and the lose panel
        // shows.
        Assert.Equal("01:59", Text("TimeText"));
        Type("PauseSetting.Restart", "wait 120.1");
        Assert.Equal("00:00", Text("TimeText"));
        Assert.True(Active("Lospanel"));
    }

    [Fact]
    public void PromptsComeAtTheirTimes()
    {
        Level(15);
        var comfort = Get<AudioSource>("FeelComfort");
        for (int i = 0; i < 3; i++)
        {
            // Prompts come between 29.5 and 30.5 seconds after Level returns, then every 30
            // seconds: 28 plus the two one-second waits of each round.
            Type(i == 0 ? "wait 29.5" : "wait 28");
            Assert.False(comfort.isPlaying);
            Type("wait 1");
            Assert.True(comfort.isPlaying);
            Type("wait 1");
            // The stub keeps isPlaying true until the clip changes, so it is cleared by hand to
            // see whether the next prompt plays again.
            comfort.isPlaying = false;
        }
        Type("wait 59");
        // Fifty-nine more seconds bring the rate button and its sound, and ten seconds after that
        // the button is gone.
        Assert.True(Active("RateusBtn") && Get<AudioSource>("RateUs").isPlaying);
        Type("wait 10");
        Assert.False(Active("RateusBtn"));
    }

    [Fact]
    public void PauseMenuStopsResumesAndLeaves()
    {
        Level(4);
        Type("PauseSetting.pause");
        Assert.True(Shown("pauseCanvas") && AudioListener.pause && Time.timeScale < 0.001f);
        Type("PauseSetting.Resume");
        Assert.True(!Shown("pauseCanvas") && !AudioListener.pause && Time.timeScale == 1);
        // Pausing and resuming shows an ad and a banner and then removes the banner, in that
        // order.
        Assert.Contains("Unity Ads: show\nadmob: banner MediumRectangle TOP_RIGHT defaultBanner\nadmob: remove banner defaultBanner", Output);
        Type("key escape");
        Assert.True(Shown("QuitCanvas"));
        Type("PauseSetting.NoBtn");
        Assert.False(Shown("QuitCanvas"));
        Type("PauseSetting.Rate", "PauseSetting.Restart");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.game", Output);
        // Restart reloads the game scene at index 2; confirming quit from there stores
        // DestroyBackground and returns to the menu scene.
        Assert.Equal(2, Application.loadedLevel);
        Type("key escape", "PauseSetting.YesBtn");
        Assert.Equal(1, PlayerPrefs.GetInt("DestroyBackground"));
        Assert.Equal(1, Application.loadedLevel);
        Level(4);
        Type("PauseSetting.NextLevel");
        // NextLevel opens the level list rather than the start screen.
        Assert.True(Shown("LevelCanvas") && !Shown("StartCanvas"));
    }

    [Fact]
    public void CoinsShowDuringPlay()
    {
        PlayerPrefs.SetInt("Coin", 1234);
        Level(1);
        Type("wait 0.1");
        Assert.Equal("1234", Text("CoinsText"));
    }
}
