/*
 * Controls the player truck during a level. It counts collisions as damage, reacts to trigger
 * zones tagged "Info", "cubegive" and "water", and ends the level with a win or loss panel. Both
 * endings slow time to 0.001, show the ending canvas, and raise the shared admobdemo.AdCounter at
 * most once each through WinFlag and LoseFlag. While "ADSUNLOCK" is 0 they also show a banner and
 * an interstitial. Progress is kept in PlayerPrefs: "LevelNumber" picks the trailer to attach and
 * the mission text, and a win adds coins and increments it. Update also plays timed voice prompts
 * and shows a rate-us button as play time passes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
		int i;
		/// <summary>
		/// Set in Start, so other scripts can reach this instance to call WinLevl, LoseLevl,
		/// MainCubeGet or InfoCube.
		/// </summary>
		public static Player ins;
		public Canvas EndingCanvas;
		public GameObject Cmpltpanel;
		public GameObject Lospanel;
		public GameObject nextbtn;
		public GameObject trybtn;
		public GameObject loading;
		public Text Checkpoints;
		/// <summary>
		/// Counts collisions. Each hit adds 10% to the damage text, and the tenth hit crashes the
		/// truck.
		/// </summary>
		int live;
		public GameObject particleWave;
		/// <summary>
		/// Becomes true once the level has ended. After that, leaving water no longer causes a
		/// loss, and the delivery zone only shows the waiting message.
		/// </summary>
		bool AdsBtn;

		public Text WinLose;
		
		public GameObject greenPanel;
		public AudioSource GreenPnAudio;
		public AudioSource BlueGetAudio;
		public GameObject LoaderPanel;
		public Text GreenPanel;
		public AudioSource win;
		public AudioSource lose;

		public GameObject RateusBtn;

		public GameObject Semi;
		public GameObject Logger;
		public GameObject Tanker;
		public GameObject Trailer;
		public GameObject SemiInside;
		public GameObject LoggerInside;
		public GameObject TankerInside;
		public GameObject TrailerInside;

		public GameObject RCCTrailer;
		public AudioSource FeelComfort;
		public AudioSource RateUs;

		GameObject CubeGet;
		GameObject CubeGetMini;
		/// <summary>
		/// Seconds of scaled play time. Because deltaTime is scaled, this clock nearly stops once
		/// an end panel sets timeScale to 0.001.
		/// </summary>
		float timeSound;

		public Text Damagetxt;

		/// <summary>
		/// Start sets both to true. Each is cleared the first time its end method runs, so
		/// AdCounter rises at most once per outcome.
		/// </summary>
		public bool LoseFlag, WinFlag;

		void Start ()
		{
				ins = this;
				LoseFlag = true;
				WinFlag = true;
				Damagetxt.text = "0%";
				// Shows how many active objects tagged "Cubes" exist when the scene loads.
				Checkpoints.text = GameObject.FindGameObjectsWithTag ("Cubes").Length.ToString ();
				
				// Restart reloads this scene while time and audio are still in the end-panel
				// state, so both are reset here.
				AudioListener.pause = false;
				Time.timeScale = 1.0f;
				WinLose.gameObject.SetActive (false);
	
				if (GameObject.FindWithTag ("busgate")) {
						CubeGet = GameObject.FindWithTag ("busgate");
				}	
				if (GameObject.FindWithTag ("Cubes")) {
						CubeGetMini = GameObject.FindWithTag ("Cubes");	
				}
		}

		void HideRateUsBtn ()
		{
				RateusBtn.SetActive (false);
		
		}

		void Update ()
		{
				timeSound += Time.deltaTime;

				// Each prompt has a one-second window that spans many frames, so the isPlaying
				// checks make the clip start only once. For example, at 150.4 s the rate-us button
				// shows and is hidden again about ten seconds after the window. The 30, 60 and 90
				// s windows play FeelComfort only when none of the other listed clips is playing.
				if (timeSound > 150 && timeSound < 151) {
						RateusBtn.SetActive (true);
						if (!RateUs.isPlaying && !win.isPlaying && !lose.isPlaying && !GreenPnAudio.isPlaying && !BlueGetAudio.isPlaying) {
								RateUs.Play ();
						}

						Invoke ("HideRateUsBtn", 10f);
				} else if (timeSound > 30 && timeSound < 31) {
						if (!FeelComfort.isPlaying && !win.isPlaying && !lose.isPlaying && !GreenPnAudio.isPlaying && !BlueGetAudio.isPlaying) {
								FeelComfort.Play ();
						}
				} else if (timeSound > 60 && timeSound < 61) {
						if (!FeelComfort.isPlaying && !win.isPlaying && !lose.isPlaying && !GreenPnAudio.isPlaying && !BlueGetAudio.isPlaying) {
								FeelComfort.Play ();
						}
				} else if (timeSound > 90 && timeSound < 91 && !FeelComfort.isPlaying && !win.isPlaying && !lose.isPlaying && !GreenPnAudio.isPlaying && !BlueGetAudio.isPlaying) {
						FeelComfort.Play ();
				}
		}

		void hideTxt ()
		{
				WinLose.gameObject.SetActive (false);
		}

		void OnCollisionEnter (Collision other)
		{
		
				// Damage is capped: once live reaches 10, further collisions are ignored. For
				// example, the third hit shows "30%", and the tenth shows "100%", plays the lose
				// clip and calls LoseLevl two seconds later.
				if (live > 9) {
						return;
				}
				live++;
				print ("live  " + live);
				Damagetxt.text = (10 * live).ToString () + "%";
				if (live > 9) {
						WinLose.gameObject.SetActive (true);
						lose.Play ();
						WinLose.text = "CRASHED";
						Invoke ("LoseLevl", 2f);
				}
		}

		void OnTriggerExit (Collider other)
		{
				// Leaving a zone tagged "water" before the level has ended is an immediate loss,
				// with no crash-message delay.
				if (other.gameObject.tag == "water" && !AdsBtn) {
						LoseLevl ();
						lose.Play ();
				}
		}

		public void WinLevl ()
		{
				if (WinFlag) {
						admobdemo.AdCounter++;
						WinFlag = false;
				} 
				// Play is almost frozen behind the end panel. Start in this script and in the menu
				// scene both set the scale back to 1.
				Time.timeScale = 0.001f;
				print ("win In");
				EndingCanvas.enabled = true;
				Cmpltpanel.SetActive (true);
				Lospanel.SetActive (false);
				nextbtn.SetActive (true);
				trybtn.SetActive (false);

				if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
						admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
						AdFunComplete ();
				}
				// AdCounter goes 0, 1, 2 and then wraps: for example, a second counted ending
				// raises it from 1 to 2, and it is reset to 0 here.
				if (admobdemo.AdCounter == 2) {
						admobdemo.AdCounter = 0;
				}
			
				// Levels 1–5 pay 2000, 6–10 pay 2500 and 11–15 pay 3000, matching the InfoCube
				// texts. Any other LevelNumber pays nothing, including 0 when the key was never
				// stored.
				if (PlayerPrefs.GetInt ("LevelNumber") == 1 || PlayerPrefs.GetInt ("LevelNumber") == 2 || PlayerPrefs.GetInt ("LevelNumber") == 3 || PlayerPrefs.GetInt ("LevelNumber") == 4 || PlayerPrefs.GetInt ("LevelNumber") == 5) {
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") + 2000);
		
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 6 || PlayerPrefs.GetInt ("LevelNumber") == 7 || PlayerPrefs.GetInt ("LevelNumber") == 8 || PlayerPrefs.GetInt ("LevelNumber") == 9 || PlayerPrefs.GetInt ("LevelNumber") == 10) {
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") + 2500);
		
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 11 || PlayerPrefs.GetInt ("LevelNumber") == 12 || PlayerPrefs.GetInt ("LevelNumber") == 13 || PlayerPrefs.GetInt ("LevelNumber") == 14 || PlayerPrefs.GetInt ("LevelNumber") == 15) {
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") + 3000);
		
				}				
				// The level advances after the reward, so the tier is that of the level just
				// finished. For example, finishing level 5 adds 2000 and stores 6.
				PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") + 1);
				AdsBtn = true;
		}

		/// <summary>
		/// Mirrors WinLevl with the loss panel and retry button, but grants no coins and leaves
		/// LevelNumber unchanged.
		/// </summary>
		public void LoseLevl ()
		{
				if (LoseFlag) {
						admobdemo.AdCounter++;
						LoseFlag = false;
				}

				Time.timeScale = 0.001f;
				print ("Lose In");
				EndingCanvas.enabled = true;
				Cmpltpanel.SetActive (false);
				Lospanel.SetActive (true);
				nextbtn.SetActive (false);
				trybtn.SetActive (true);

				if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
						admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
						AdFunFail ();
				}
				if (admobdemo.AdCounter == 2) {
						admobdemo.AdCounter = 0;
				}				
				AdsBtn = true;
		}
	
		public void Restart ()
		{
				// Reloads the current scene, and Start there resets time and audio.
				Application.LoadLevel (Application.loadedLevel);
		}

		void OnTriggerStay (Collider other)
		{
			// Zones act only when the RCC controller's speed is under 2. At higher speed, an
			// "Info" or "cubegive" zone just flashes a slow-down message for half a second.
			if (gameObject.GetComponent<RCC_CarControllerV3> ().speed < 2) {
					if (other.gameObject.tag == "Info") {
						// Disabling the zone makes it fire only once, and the truck is frozen
						// while the mission panel shows.
						other.gameObject.SetActive (false);
						gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
						InfoCube();
					} else if (other.gameObject.tag == "cubegive") {
						// Delivery succeeds only before the level has ended and once no active
						// object tagged "cubeget" is left, since FindWithTag skips inactive
						// objects. Otherwise the waiting message shows for two seconds.
						if (!AdsBtn && !(GameObject.FindWithTag ("cubeget"))) {
								print ("hello2");
								other.gameObject.SetActive (false);
								gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
								Invoke ("LevelUpd", 2f);
						} else {
								WinLose.gameObject.SetActive (true);
								WinLose.text = "Passenger Waiting for You";
								Invoke ("hideTxt", 2f);
						}
					}
				} else {
						if (other.gameObject.tag == "Info" || other.gameObject.tag == "cubegive") {
								WinLose.gameObject.SetActive (true);
								WinLose.text = "Slow Down Your Speed";
								Invoke ("hideTxt", 0.5f);
						} 
				}
		}

		void LevelUpd ()
		{
				// Below level 15, this shows the win text and calls WinLevl two seconds later. At
				// exactly 15 it loads the "Loading" scene instead, skipping the coins and the
				// LevelNumber increment. Above 15 nothing happens.
				if (PlayerPrefs.GetInt ("LevelNumber") < 15) {
						WinLose.gameObject.SetActive (true);
						WinLose.text = "Congratulations! You Win";
						win.Play ();
						Invoke ("WinLevl", 2f);
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
					Application.LoadLevel ("Loading");
				}
		}

		/// <summary>
		/// Attaches the level's trailer by hiding the standalone model, showing its attached
		/// version and moving the truck onto the hidden model's position and rotation. The trailer
		/// by level is: logger for 1, 7 and 13; semi for 2, 6, 8, 12 and 14; tanker for 3, 5, 9, 11
		/// and 15; trailer for 4 and 10.
		/// </summary>
		public void MainCubeGet ()
		{
				if (!BlueGetAudio.isPlaying) {
						BlueGetAudio.Play ();
				}
				LoaderPanel.SetActive (true);

				// Pins the truck horizontally during the swap while leaving Y free, and replaces
				// the FreezeAll set by the Info zone.
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
				RCCTrailer.SetActive (true);

				if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
						Logger.SetActive (false);
						LoggerInside.SetActive (true);
						gameObject.transform.position = Logger.transform.position;
						gameObject.transform.rotation = Logger.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
						Semi.SetActive (false);
						SemiInside.SetActive (true);
						gameObject.transform.position = Semi.transform.position;
						gameObject.transform.rotation = Semi.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
						Tanker.SetActive (false);
						TankerInside.SetActive (true);
						gameObject.transform.position = Tanker.transform.position;
						gameObject.transform.rotation = Tanker.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
						Trailer.SetActive (false);
						TrailerInside.SetActive (true);
						gameObject.transform.position = Trailer.transform.position;
						gameObject.transform.rotation = Trailer.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
						Tanker.SetActive (false);
						TankerInside.SetActive (true);
						gameObject.transform.position = Tanker.transform.position;
						gameObject.transform.rotation = Tanker.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
						Semi.SetActive (false);
						SemiInside.SetActive (true);
						gameObject.transform.position = Semi.transform.position;
						gameObject.transform.rotation = Semi.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
						Logger.SetActive (false);
						LoggerInside.SetActive (true);
						gameObject.transform.position = Logger.transform.position;
						gameObject.transform.rotation = Logger.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
						Semi.SetActive (false);
						SemiInside.SetActive (true);
						gameObject.transform.position = Semi.transform.position;
						gameObject.transform.rotation = Semi.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
						Tanker.SetActive (false);
						TankerInside.SetActive (true);
						gameObject.transform.position = Tanker.transform.position;
						gameObject.transform.rotation = Tanker.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
						Trailer.SetActive (false);
						TrailerInside.SetActive (true);
						gameObject.transform.position = Trailer.transform.position;
						gameObject.transform.rotation = Trailer.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
						Tanker.SetActive (false);
						TankerInside.SetActive (true);
						gameObject.transform.position = Tanker.transform.position;
						gameObject.transform.rotation = Tanker.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
						Semi.SetActive (false);
						SemiInside.SetActive (true);
						gameObject.transform.position = Semi.transform.position;
						gameObject.transform.rotation = Semi.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
						Logger.SetActive (false);
						LoggerInside.SetActive (true);
						gameObject.transform.position = Logger.transform.position;
						gameObject.transform.rotation = Logger.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
						Semi.SetActive (false);
						SemiInside.SetActive (true);
						gameObject.transform.position = Semi.transform.position;
						gameObject.transform.rotation = Semi.transform.rotation;
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
						Tanker.SetActive (false);
						TankerInside.SetActive (true);
						gameObject.transform.position = Tanker.transform.position;
						gameObject.transform.rotation = Tanker.transform.rotation;
				}
		}

		public void InfoCube ()
		{
				if (!GreenPnAudio.isPlaying) {
						GreenPnAudio.Play ();
				}
				greenPanel.SetActive (true);
	
				// Uses the same level-to-trailer map as MainCubeGet and the same coin tiers as
				// WinLevl, so edit all three together. A LevelNumber outside 1–15 leaves the
				// previous text on the panel.
				if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
						GreenPanel.text = "Attach Logger on BackSide,\n Take to Station 2 and \n Get 2000 coins";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
						GreenPanel.text = "Attach Semi on BackSide \n Take to Station 2 and \n Get 2000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
						GreenPanel.text = "Attach Tanker on BackSide \n Take to Station 2 and \n Get 2000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
						GreenPanel.text = "Attach Trailer on BackSide \n Take to Station 2 and \n Get 2000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
						GreenPanel.text = "Attach Tanker on BackSide \n Take to Station 2 and \n Get 2000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
						GreenPanel.text = "Attach Semi on BackSide \n Take to Station 2 and \n Get 2500 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
					GreenPanel.text = "Attach Logger on BackSide \n Take to Station 2 and \n Get 2500 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
						GreenPanel.text = "Attach Semi on BackSide \n Take to Station 2 and \n Get 2500 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
						GreenPanel.text = "Attach Tanker on BackSide \n Take to Station 2 and \n Get 2500 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
						GreenPanel.text = "Attach Trailer on BackSide \n Take to Station 2 and \n Get 2500 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
						GreenPanel.text = "Attach Tanker on BackSide \n Take to Station 2 and \n Get 3000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
						GreenPanel.text = "Attach Semi on BackSide \n Take to Station 2 and \n Get 3000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
						GreenPanel.text = "Attach Logger on BackSide \n Take to Station 2 and \n Get 3000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
						GreenPanel.text = "Attach Semi on BackSide \n Take to Station 2 and \n Get 3000 coins ";
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
						GreenPanel.text = "Attach Tanker on BackSide \n Take to Station 2 and \n Get 3000 coins ";
				}
		}

		/// <summary>
		/// Prefers a Unity Ads video when one is ready and otherwise falls back to a ready admob
		/// interstitial, requesting the next interstitial right after showing it. If neither is
		/// ready, no ad shows.
		/// </summary>
		public void AdFunComplete ()
		{
				if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
						if (Advertisement.IsReady ()) {
								Advertisement.Show ();
						} else {
								if (admob.Admob.Instance ().isInterstitialReady ()) {
										admob.Admob.Instance ().showInterstitial ();
										admob.Admob.Instance ().loadInterstitial ();
								}
						}
				}
		}

		/// <summary>
		/// Uses the same logic as AdFunComplete and is called from LoseLevl.
		/// </summary>
		public void AdFunFail ()
		{
				if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
						if (Advertisement.IsReady ()) {
								Advertisement.Show ();
						} else {
								if (admob.Admob.Instance ().isInterstitialReady ()) {
										admob.Admob.Instance ().showInterstitial ();
										admob.Admob.Instance ().loadInterstitial ();
								}
						}
				}
		}
}
