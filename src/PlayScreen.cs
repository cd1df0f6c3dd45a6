/*
 * Runs the main menu by switching six canvases so that one screen shows at a time: start, truck
 * choice, level choice, shop, quit prompt or loading. Each button handler enables the screen it
 * opens and disables the one it leaves. Most handlers play the click only while the stored
 * "SoundOnOff" value is 0, which this code treats as sound on. While "ADSUNLOCK" is 0, each screen
 * change also places an admob banner whose size depends on the screen. Game shows the loading
 * canvas, may show an interstitial, and loads the "Game" scene one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayScreen : MonoBehaviour {

	public Canvas StartCanvas;
	public Canvas LevelCanvas;
	public Canvas QuitCanvas;
	public Canvas LoadingCanvas;
	public Canvas TruckCanvas;
	public Canvas ShopCanvas;
	
	//SoundCheck;
	static int SoundOnOff;
	
	public AudioSource button;

	public GameObject soundon;
	public GameObject soundoff;
	
	static int winning;

	void Start () {
		// The game scene's end panels set timeScale to 0.001, and timeScale carries across scene
		// loads, so it is reset to normal speed here.
		Time.timeScale = 1;
		SoundOnOff = 0;

		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		// Writes the stored value back, so a missing key is saved as 0 (sound on).
		PlayerPrefs.SetInt("SoundOnOff", PlayerPrefs.GetInt("SoundOnOff"));
		
		if(PlayerPrefs.GetInt("SoundOnOff")== 0){
			soundon.SetActive(true);
			soundoff.SetActive(false);
		}
		
		else if(PlayerPrefs.GetInt("SoundOnOff")== 1){
			soundon.SetActive(false);
			soundoff.SetActive(true);
		}

		// This is a one-shot flag from another scene. When it is set, the menu opens straight on
		// the level list and clears the flag, so the next visit opens the start screen again.
		if (PauseSetting.levelbool) {
			LevelCanvas.enabled = true;
			PauseSetting.levelbool = false;
			if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
				admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
			}
		} else {
			LevelCanvas.enabled = false;
			QuitCanvas.enabled = false;
			TruckCanvas.enabled = false;
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = true;
			ShopCanvas.enabled = false;
			if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
			}
		}

				// The interstitial is requested up front so that Game can show it when a level
				// starts.
				if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
					admob.Admob.Instance().loadInterstitial();
				}
	}
	
	void Update () {
		// Escape, which is also the Android back key in Unity, leaves any screen for the quit
		// prompt, in the same state that Quit produces.
		if (Input.GetKeyDown ("escape")) {
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = false;
			LevelCanvas.enabled = false;
			TruckCanvas.enabled = false;
			ShopCanvas.enabled = false;
			QuitCanvas.enabled = true;
			if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
			}
		}
	}

	public void YesBtn(){
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play(); 
		}
		Application.Quit ();
	}
	
	public void NoBtn(){
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play(); 
		}
		LoadingCanvas.enabled = false;
		LevelCanvas.enabled = false;
		QuitCanvas.enabled = false;
		TruckCanvas.enabled = false;
		ShopCanvas.enabled = false;
		StartCanvas.enabled = true;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}

	public void play () {
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play();
		}
		StartCanvas.enabled = false;
		TruckCanvas.enabled = true;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
	
	public void Rate () {
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cargotruck"); 
	}
	
	public void MoreGames () {
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play();
		}
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio"); 
	}

	/// <summary>
	/// Toggles the stored flag between 0 and 1 and swaps the two icons to match. The click plays
	/// only when sound is being turned back on. A stored value other than 0 or 1 changes nothing.
	/// </summary>
	public void soud(){
		if(PlayerPrefs.GetInt("SoundOnOff")== 0){
			soundon.SetActive(false);
			soundoff.SetActive(true);
			PlayerPrefs.SetInt("SoundOnOff", 1);
		}
		
		else if(PlayerPrefs.GetInt("SoundOnOff")== 1){
			button.Play();
			soundon.SetActive(true);
			soundoff.SetActive(false);
			PlayerPrefs.SetInt("SoundOnOff", 0);
		}
	}
	
	public void TruckbackBtn () {
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play();
		}
		StartCanvas.enabled = true;
		TruckCanvas.enabled = false;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}

	public void LevelbackBtn () {
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play();
		}
		LevelCanvas.enabled = false;
		TruckCanvas.enabled = true;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}

	public void Select () {
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {       
			button.Play();
		}
		LevelCanvas.enabled = true;
		TruckCanvas.enabled = false;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
	
	/// <summary>
	/// The scene load is delayed by one second so the loading canvas can appear first. A ready
	/// interstitial is shown and a new one is requested straight away.
	/// </summary>
	public void Game () {
		Invoke ("FunGames", 1f);

		LoadingCanvas.enabled = true;

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0 && admob.Admob.Instance().isInterstitialReady ()) {
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
	}

	/// <summary>
	/// Invoke calls this by its string name, so renaming it means changing the string in Game too.
	/// </summary>
	void FunGames(){
		Application.LoadLevel ("Game");
	}
	
	public void Shop () {
		LevelCanvas.enabled = false;
		QuitCanvas.enabled = false;
		TruckCanvas.enabled = false;
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = false;
		ShopCanvas.enabled = true;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
	
	public void ShopBack () {
		StartCanvas.enabled = true;
		ShopCanvas.enabled = false;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
	
	public void PrivacyPolicy () {
		Application.OpenURL ("https://studio.example/privacy-policy/"); 
	}

	/// <summary>
	/// Produces the same canvas and banner state as the escape branch in Update.
	/// </summary>
	public void Quit () {
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = false;
		LevelCanvas.enabled = false;
		TruckCanvas.enabled = false;
		ShopCanvas.enabled = false;
		QuitCanvas.enabled = true;
		if(PlayerPrefs.GetInt("ADSUNLOCK")== 0){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
}
