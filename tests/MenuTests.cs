/*
 * Drives the main menu: screen changes, sound, links, quitting, level and truck unlocking, the
 * store, help texts, sharing and menu music. Screens are canvases, so whether one is shown is read
 * from its enabled flag, and unlocks are read from stored ints and from whether buttons are
 * interactable. The store tests either press the purchaser's buttons, where every request comes
 * back declined, or call ProcessPurchase directly as a completed purchase.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    static bool Shown(string canvas) => Get<Canvas>(canvas).enabled;

    [Fact]
    public void ScreensStepForwardAndBack()
    {
        Type("PlayScreen.play");
        Assert.True(Shown("TruckCanvas"));
        Type("PlayScreen.Select");
        Assert.True(Shown("LevelCanvas"));
        Assert.False(Shown("TruckCanvas"));
        Type("PlayScreen.LevelbackBtn");
        Assert.True(Shown("TruckCanvas"));
        Type("PlayScreen.TruckbackBtn");
        Assert.True(Shown("StartCanvas"));
        Type("PlayScreen.Shop");
        Assert.True(Shown("ShopCanvas"));
        Type("PlayScreen.ShopBack");
        Assert.True(Shown("StartCanvas") && !Shown("ShopCanvas"));
    }

    [Fact]
    public void SoundChoiceLastsAcrossStartsAndSilencesTaps()
    {
        // Storing 1 means sound off: after a restart the off icon shows and a tap makes no click,
        // and turning sound back on plays the button click at once.
        Type("PlayScreen.soud");
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
        Start();
        Assert.True(Obj("soundoff").activeSelf);
        Assert.False(Obj("soundon").activeSelf);
        Type("PlayScreen.play");
        Assert.False(Get<AudioSource>("button").isPlaying);
        Type("PlayScreen.soud");
        Assert.True(Obj("soundon").activeSelf);
        Assert.True(Get<AudioSource>("button").isPlaying);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Type("PlayScreen.Rate", "PlayScreen.MoreGames", "PlayScreen.PrivacyPolicy");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.cargotruck", Output);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=ExampleStudio", Output);
        Assert.Contains("OpenURL https://studio.example/privacy-policy/", Output);
    }

    [Fact]
    public void QuitAsksFirstThenEnds()
    {
        Type("PlayScreen.Quit");
        Assert.True(Shown("QuitCanvas"));
        Type("PlayScreen.NoBtn");
        Assert.True(Shown("StartCanvas") && !Shown("QuitCanvas"));
        Type("key escape");
        Assert.True(Shown("QuitCanvas"));
        // Type returns the host's result for its last line, and false is expected once quitting is
        // confirmed.
        Assert.False(Type("PlayScreen.YesBtn"));
    }

    [Fact]
    public void TruckLevelLoadsAfterASecondWithTheInterstitial()
    {
        // Pressing Game shows the loading canvas and asks for an interstitial; the scene index
        // stays 1 for 0.9 seconds and becomes 2 at one second, with the chosen level stored.
        Type("LevelSelection.Level7", "PlayScreen.Game");
        Assert.True(Shown("LoadingCanvas"));
        Assert.Contains("admob: interstitial", Output);
        Type("wait 0.9");
        Assert.Equal(1, Application.loadedLevel);
        Type("wait 0.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Fact]
    public void LevelButtonsOpenBelowTheHighestLevel()
    {
        PlayerPrefs.SetInt("LevelNumber", 5);
        Start();
        Assert.Equal(5, PlayerPrefs.GetInt("lockCity"));
        // Start copies LevelNumber 5 into lockCity and opens buttons 0 to 3, four in all.
        for (int i = 0; i < 15; i++) Assert.Equal(i < 4, Get<Button>("levelbtn[" + i + "]").interactable);
        PlayerPrefs.SetInt("lockCity", 1);
        PlayerPrefs.SetInt("LevelNumber", 0);
        // With LevelNumber 0 even the first button stays shut, although lockCity was set to 1
        // before Start.
        Start();
        Assert.False(Get<Button>("levelbtn[0]").interactable);
    }

    [Fact]
    public void TrucksStepAndLockedOnesAskForAnAd()
    {
        PlayerPrefs.SetInt("Prado", 1);
        // The trucks run RangeRover, Prado, SUV, Jeep from left to right, and the menu starts on
        // Jeep; SUV is locked and offers an ad, while Prado is open because of its stored 1.
        Type("TruckSelection.left");
        Assert.True(Obj("SUV").activeSelf && Obj("AdPan").activeSelf && !Obj("SelectBtn").activeSelf);
        Type("TruckSelection.left");
        Assert.True(Obj("Prado").activeSelf && Obj("SelectBtn").activeSelf && !Obj("AdPan").activeSelf);
        Type("TruckSelection.BusSelect");
        // Prado is stored as player 2 and Jeep as 0, and the arrow at each end of the row is
        // disabled.
        Assert.Equal(2, PlayerPrefs.GetInt("player"));
        Type("TruckSelection.left");
        Assert.True(Obj("RangeRover").activeSelf);
        Assert.False(Get<Button>("leftbtn").interactable);
        Type("TruckSelection.Right", "TruckSelection.Right", "TruckSelection.Right");
        Assert.True(Obj("Jeep").activeSelf);
        Assert.False(Get<Button>("rightbtn").interactable);
        Type("TruckSelection.BusSelect");
        Assert.Equal(0, PlayerPrefs.GetInt("player"));
    }

    [Fact]
    public void StoreAnswersUnpaidAndRestoresNothing()
    {
        // All four purchases fail as declined and restoring is refused on this platform, so
        // nothing new is stored.
        Type("Purchaser.Buy_remove_Ads", "Purchaser.Buy_Unlock_Truck", "Purchaser.Buy_Unlock_Level", "Purchaser.Buy_Unlock_All", "Purchaser.RestorePurchases");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'unlock_all', PurchaseFailureReason: PaymentDeclined", Output);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", Output);
        Assert.Equal(2, PlayerPrefs.All.Count); // SoundOnOff and CarColor, which the menu stores on Start
    }

    [Fact]
    public void BoughtProductsUnlockAndRemoveAds()
    {
        Start();
        var purchaser = Host.Find<CompleteProject.Purchaser>("Purchaser");
        foreach (var id in new[] { "remove_ads", "unlock_truck", "unlock_level" })
            purchaser.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition { id = id })));
        foreach (var key in new[] { "ADSUNLOCK", "SUV", "Prado", "RangeRover" }) Assert.Equal(1, PlayerPrefs.GetInt(key));
        // Unlocking levels stores 15 in lockCity.
        Assert.Equal(15, PlayerPrefs.GetInt("lockCity"));
        PlayerPrefs.DeleteAll();
        purchaser.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition { id = "unlock_all" })));
        // DeleteAll empties the store first, so all five entries were written by the unlock-all
        // purchase.
        Assert.Equal(5, PlayerPrefs.All.Count);
        Start();
        // Output before this point is skipped, so only the entry into the game after the unlock is
        // checked for ad calls.
        int before = Output.Length;
        Type("PlayScreen.play", "PlayScreen.Game");
        Assert.DoesNotContain("admob", Output.Substring(before));
    }

    [Fact]
    public void HelpTextsToggle()
    {
        Type("QuestionMark.PlayText", "QuestionMark.CarText", "QuestionMark.EnvText", "QuestionMark.Modetext");
        // Each help button shows its own texts, and pressing one again hides only that group.
        foreach (var name in new[] { "Playtxt[0]", "Cartxt[14]", "Envtxt[3]", "Modetxt[7]" }) Assert.True(Obj(name).activeSelf);
        Type("QuestionMark.CarText");
        Assert.False(Obj("Cartxt[14]").activeSelf);
        Assert.True(Obj("Playtxt[0]").activeSelf);
    }

    [Fact]
    public void ShareWritesTheScreenAndSendsTheIntent()
    {
        Type("ShareImage.takeScreenShotAndShare");
        // The promo overlay is shown while the screen is captured and hidden a tenth of a second
        // later.
        Assert.True(Obj("promos").activeSelf);
        Type("wait 0.1");
        Assert.False(Obj("promos").activeSelf);
        string path = Application.persistentDataPath + "/ZENLALIO/GamePromo.png";
        // The image is written under the persistent data path, and the share is checked through
        // the intent calls logged to the output.
        byte[] png = File.ReadAllBytes(path);
        Assert.Equal(new byte[] { 0, 0, 5, 0, 0, 0, 2, 208 }, png[16..24]);
        Assert.Contains("android: android.content.Intent.putExtra(EXTRA_STREAM, android.net.Uri.parse)", Output);
        Assert.Contains("android: android.net.Uri.parse(file://" + path + ")", Output);
        Assert.Contains("putExtra(EXTRA_SUBJECT, Crazy American Truck Driver)", Output);
        Assert.Contains("startActivity(android.content.Intent)", Output);
    }

    [Fact]
    public void MenuMusicCyclesItsClips()
    {
        Start();
        var audio = Get<AudioSource>("GameSound");
        Assert.True(audio.isPlaying);
        // Each press moves to the next clip; the third state has no clip and is silent, and the
        // next press starts again with the first clip. Setting a clip stops the stub source, so
        // isPlaying being true after a change means Play was called again.
        Assert.Equal("otherClip1", audio.clip.name);
        Type("GameSound.SoundBtn");
        Assert.Equal("otherClip2", audio.clip.name);
        Assert.True(audio.isPlaying);
        Type("GameSound.SoundBtn");
        Assert.Null(audio.clip);
        Assert.False(audio.isPlaying);
        Type("GameSound.SoundBtn");
        Assert.Equal("otherClip1", audio.clip.name);
        Assert.True(audio.isPlaying);
    }
}
