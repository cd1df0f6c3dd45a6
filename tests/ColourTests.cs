/*
 * Checks the car colour picker, the environment levels, the paint shop and the trim toggle by
 * typing player actions through the Scene base, then reading which objects are active, the stored
 * ints and the material names. Each test starts from empty PlayerPrefs in its own folder, so any
 * stored value it reads was written during that test, either by the program or by the test itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ColourTests : Scene
{
    /// <summary>
    /// Obj matches names ignoring case, so "Cblack" and "cblack" find the same object.
    /// </summary>
    static bool Active(string name) => Obj(name).activeSelf;

    [Fact]
    public void CarColoursShowTheirCarAndAreStored()
    {
        // Blue stores 1 and Brown stores 5; typing Silver then red leaves 3, so only the last pick
        // is kept.
        Type("play.Blue");
        Assert.True(Active("cwhite") && !Active("Cblack") && Active("select"));
        Assert.Equal(1, PlayerPrefs.GetInt("CarColor"));
        Type("play.Brown");
        Assert.True(Active("cblue") && !Active("cwhite"));
        Assert.Equal(5, PlayerPrefs.GetInt("CarColor"));
        Type("play.Silver", "play.red");
        Assert.Equal(3, PlayerPrefs.GetInt("CarColor"));
        Type("play.left");
        Assert.True(Active("cwhitepic") && !Active("Cblackpic") && !Active("select"));
        Type("play.left", "play.Right");
        Assert.True(Active("cwhitepic") && !Active("credpic"));
    }

    [Fact]
    public void StoredCarColourIsShownOnStart()
    {
        // 3 is the value the red button stores in the test above, so Start should bring back the
        // red car and its picture.
        PlayerPrefs.SetInt("CarColor", 3);
        Start();
        Assert.True(Active("cred") && Active("credpic") && !Active("Cblack") && !Active("Cblackpic"));
    }

    [Fact]
    public void AnExtraColourLeavesAKeyThatIsTwo()
    {
        PlayerPrefs.SetInt("redExtra", 2);
        PlayerPrefs.SetInt("SilverExtra", 1);
        // The blue extra stores 1 and redExtra keeps its 2, while SilverExtra's 1 reads back as 0,
        // which GetInt also returns for a missing key.
        Type("play.BlueExtra");
        Assert.True(Active("cwhite") && !Active("select"));
        Assert.Equal(1, PlayerPrefs.GetInt("blueExtra"));
        Assert.Equal(2, PlayerPrefs.GetInt("redExtra"));
        Assert.Equal(0, PlayerPrefs.GetInt("SilverExtra"));
    }

    [Fact]
    public void EnvironmentLevelSetsUpTheGameScene()
    {
        PlayerPrefs.SetInt("lockDesert", 3);
        Start();
        Assert.True(Get<Button>("Desertlevelbtn[1]").interactable);
        Assert.False(Obj("Desertlockbtn[1]").activeSelf);
        // Level 8 opens only because lockDesert 3 unlocked the desert button; it turns on the
        // desert, its snow and cubes 3, 7, 6 and 5, but not cube 0.
        Type("play.level8");
        Assert.True(Active("Desert") && Active("DesertA") && Active("Snowing") && !Active("city"));
        Assert.Equal("Snow", RenderSettings.skybox.name);
        Assert.Equal("(-480, 6, 320)", Obj("car").transform.position.ToString());
        foreach (var i in new[] { 3, 7, 6, 5 }) Assert.True(Active("DesertCube[" + i + "]"));
        Assert.False(Active("DesertCube[0]"));
        // Going back through the main menu into free mode leaves levelDesert at 0 and switches the
        // level's cubes off while the desert itself stays.
        Type("PauseSetting.MainMenu", "play.FreeMode");
        Assert.Equal(0, PlayerPrefs.GetInt("levelDesert"));
        Assert.True(Active("Desert"));
        Assert.False(Active("DesertCube[3]"));
    }

    [Fact]
    public void PaintShopPreviewsThenSellsForCoins()
    {
        Type("ClrScript.clr");
        Assert.Equal("colour[1]", Get<Renderer>("TrainBody").materials[0].name);
        Assert.True(Active("PurchaseBtn") && !Active("SelectBtn"));
        Assert.Equal("10,000", Get<Text>("TruckPrice").text);
        Type("ClrScript.Purchase");
        Assert.Equal(0, PlayerPrefs.GetInt("clr1"));
        Assert.Equal(0, PlayerPrefs.GetInt("BusColour"));
        // The first purchase with no coins stores nothing; with exactly 10000 coins the same
        // purchase succeeds and leaves 0 coins.
        PlayerPrefs.SetInt("Coin", 10000);
        Type("ClrScript.Purchase", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("clr1"));
        Assert.Equal(1, PlayerPrefs.GetInt("BusColour"));
        Assert.Equal("0", Get<Text>("CurrentCoins").text);
        Assert.True(Active("SelectBtn") && !Active("PurchaseBtn"));
        // Two steps back from colour 1 land on colour 3, priced 30,000, and the bus colour reads 0
        // because that colour is not bought.
        Type("ClrScript.clrBack", "ClrScript.clrBack");
        Assert.Equal("colour[3]", Get<Renderer>("TrainBody").materials[0].name);
        Assert.Equal("30,000", Get<Text>("TruckPrice").text);
        Assert.Equal(0, PlayerPrefs.GetInt("BusColour"));
    }

    [Fact]
    public void TrimToggleLastsForTheRun()
    {
        Start();
        Assert.Equal("red", Get<Renderer>("TrainBody").materials[4].name);
        Type("ClrScriptRange.clr");
        // A second Start keeps the black trim, so the toggle outlives a restart within the same
        // run; a second press brings red back.
        Start();
        Assert.Equal("black", Get<Renderer>("TrainBody").materials[4].name);
        Type("ClrScriptRange.clr");
        Assert.Equal("red", Get<Renderer>("TrainBody").materials[4].name);
    }

    [Fact]
    public void TruckDrivesInColourTwo()
    {
        PlayerPrefs.SetInt("BusColour", 2);
        Type("LevelSelection.Level1", "PlayScreen.Game", "wait 1");
        Assert.Equal("colour[2]", Get<Renderer>("TrainBody").materials[0].name);
        Assert.True(Active("longTruckBus[0]"));
    }
}
