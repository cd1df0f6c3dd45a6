/*
 * Handles the in-game pause, quit prompt, restart and menu buttons. Pausing sets Time.timeScale
 * near zero and shows a canvas, and each exit path sets it back to 1 before continuing or loading
 * a scene. When "ADSUNLOCK" is 0, showing either canvas also shows an ad and a banner, and closing
 * it removes the banner. When "SoundOnOff" is 0, each button plays a click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PauseSetting : MonoBehaviour {
	public Canvas RCCCanvas;
    public Canvas pauseCanvas;
    public Canvas QuitCanvas;
    public AudioSource button;
	/// <summary>
	/// Static, so it survives the scene load that NextLevel starts.
	/// </summary>
	public static bool levelbool = false;
    // Use this for initialization
    void Start () 
	{
        // Restores normal speed on load; NextLevel loads a scene without resetting time scale
        // itself.
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
        }
        





    }

    // Update is called once per frame
    void Update () {
		// Escape opens the quit prompt rather than the pause canvas and leaves audio running;
		// NoBtn or YesBtn close it.
		if (Input.GetKeyDown ("escape"))
		{
           
            
            Time.timeScale = 0.0000001f;
            QuitCanvas.enabled = true;
            if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
            {
                // Prefers a ready Unity Ads video, and only otherwise shows an admob interstitial
                // and requests the next one.
                if (Advertisement.IsReady()) {
            Advertisement.Show(); }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                     admob.Admob.Instance().loadInterstitial();
                }

                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
            }
        }

        

    }

    public void pause()
	{
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }


        Time.timeScale = 0.0000001f;
        pauseCanvas.enabled = true;
		// Audio is paused too, so Resume, MainMenu, YesBtn and NoBtn all clear
		// AudioListener.pause.
		AudioListener.pause = true;

        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }




            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }





    }

	public void Restart()
	{
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        Time.timeScale = 1;
        // Reloads the current scene. Time.timeScale is reset first because it is global and
        // outlives the scene.
        Application.LoadLevel(Application.loadedLevel);
	}
	public void Resume()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.pause = false;

        Time.timeScale = 1;
        RCCCanvas.enabled = true;
        pauseCanvas.enabled = false;

        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
        }
    }
    public void MainMenu()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.pause = false;
        Time.timeScale = 1;
        // Sets "DestroyBackground" to 1 before loading the "Loading" scene; YesBtn does the same.
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("Loading");
    }


    public void YesBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.pause = false;

        Time.timeScale = 1;
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("Loading");
    }
	public void NoBtn()
	{
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.pause = false;

        Time.timeScale = 1;
        QuitCanvas.enabled = false;
		RCCCanvas.enabled = true;

        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
        }
    }

    public void NextLevel()
    {
        Application.LoadLevel("PlayScreen");
        // The static flag outlives the scene change, so code in the next scene can read it.
        levelbool = true;
    }


    public void Rate()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }








}
