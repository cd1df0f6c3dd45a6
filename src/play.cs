/*
 * Drives a level and car colour selection menu, using PlayerPrefs as the state shared with the
 * Game scene and with later visits to this menu. Start first raises each environment's stored
 * unlock count to the last level chosen there, unlocks that many level buttons minus one, then
 * calls ColorFunction to show the car and preview image matching the saved CarColor. The public
 * methods serve UI buttons: level methods store a level index and an environment code and load the
 * Game scene, colour methods swap the visible car object and save CarColor, Extra methods update a
 * separate set of keys, and left and Right step through the preview images.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class play : MonoBehaviour
{

    static  int levelCity = 0;
    static int levelDesert = 0;
    static int levelForest = 0;

    /// <summary>
    /// Click sound, played by every button handler only while the SoundOnOff key reads 0; an absent
    /// key also reads 0, so sound is on by default.
    /// </summary>
    public AudioSource button;

    static int env;
    
    static int CarColor;
    public Canvas loadingCanvas;


    /// <summary>
    /// Car objects, one per colour; each branch of ColorFunction and each colour handler leaves
    /// exactly one of these five active.
    /// </summary>
    public GameObject Cblack;
    public GameObject cblue;
    public GameObject cwhite;
    public GameObject csilver;
    public GameObject cred;




    static  int lockCity = 0;
    static int lockDesert = 0;
    static int lockForest = 0;


    /// <summary>
    /// Parallel arrays: index i pairs a level button with its lock overlay, and Start unlocks pairs
    /// from index 0 upward; the desert and forest arrays below follow the same pairing.
    /// </summary>
    public GameObject[] Citylevelbtn;
    public GameObject[] Citylockbtn;

    public GameObject[] Desertlevelbtn;
    public GameObject[] Desertlockbtn;

    public GameObject[] Forestlevelbtn;
    public GameObject[] Forestlockbtn;

    /// <summary>
    /// Hidden by Start, shown after a colour handler saves CarColor, and hidden again by the Extra
    /// handlers and by left and Right.
    /// </summary>
    public GameObject select;

    //new color sheet
    public GameObject Cblackpic;
    /// <summary>
    /// Preview images, with Cblackpic above; ColorFunction, left and Right keep one of the five
    /// active, while the colour handlers never touch them.
    /// </summary>
    public GameObject cbluepic;
    public GameObject cwhitepic;
    public GameObject csilverpic;
    public GameObject credpic;


    // Use this for initialization
    void Start()
    {
        print("in there");
        select.SetActive(false);

        // The lock key only rises here: a higher levelCity replaces lockCity, while a lower one,
        // such as the 0 written by FreeMode, leaves it unchanged.
        if (PlayerPrefs.GetInt("lockCity") < PlayerPrefs.GetInt("levelCity"))
        {
            PlayerPrefs.SetInt("lockCity", PlayerPrefs.GetInt("levelCity"));
        }

        // Unlocks lockCity-1 buttons from index 0. Example: after level3 stores levelCity 3,
        // lockCity becomes at least 3, so indices 0 and 1 become interactable and lose their lock
        // overlay; a value of 0 or 1 unlocks nothing. Each array needs at least lockCity-1 entries
        // or the indexing throws.
        for (int i = 0; i < PlayerPrefs.GetInt("lockCity") - 1; i++)
        {
            Citylevelbtn[i].GetComponent<Button>().interactable = true;
            Citylockbtn[i].SetActive(false);
        }


        // Same raise-then-unlock rule as the city block, using the desert keys and arrays.
        if (PlayerPrefs.GetInt("lockDesert") < PlayerPrefs.GetInt("levelDesert"))
        {
            PlayerPrefs.SetInt("lockDesert", PlayerPrefs.GetInt("levelDesert"));
        }
        for (int i = 0; i < PlayerPrefs.GetInt("lockDesert") - 1; i++)
        {
            Desertlevelbtn[i].GetComponent<Button>().interactable = true;
            Desertlockbtn[i].SetActive(false);
        }
        // Same rule again for the forest keys and arrays.
        if (PlayerPrefs.GetInt("lockForest") < PlayerPrefs.GetInt("levelForest"))
        {
            PlayerPrefs.SetInt("lockForest", PlayerPrefs.GetInt("levelForest"));
        }
        for (int i = 0; i < PlayerPrefs.GetInt("lockForest") - 1; i++)
        {
            Forestlevelbtn[i].GetComponent<Button>().interactable = true;

            Forestlockbtn[i].SetActive(false);
        }


        // Called after the unlock loops so the saved colour is shown in both the car object and
        // the preview image.
        ColorFunction();
    }

    /// <summary>
    /// Shows the car object and preview image for CarColor, with 1 white, 2 black, 3 red, 4 silver
    /// and 5 blue, by activating one of each set and deactivating the other four. Any value outside
    /// 0 to 5 leaves both sets as they are.
    /// </summary>
    public void ColorFunction()
    {
        // GetInt returns 0 for a key never set, so a first run stores 2 and shows black, the same
        // result as the branch for 2.
        if (PlayerPrefs.GetInt("CarColor") == 0)
        {
            PlayerPrefs.SetInt("CarColor", 2);
            Cblack.SetActive(true);
            cwhite.SetActive(false);
            cred.SetActive(false);
            csilver.SetActive(false);
            cblue.SetActive(false);

            Cblackpic.SetActive(true);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CarColor") == 1)
        {
            cwhite.SetActive(true);
            Cblack.SetActive(false);
            cred.SetActive(false);
            csilver.SetActive(false);
            cblue.SetActive(false);

            Cblackpic.SetActive(false);
            cwhitepic.SetActive(true);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CarColor") == 2)
        {
            Cblack.SetActive(true);
            cwhite.SetActive(false);
            cred.SetActive(false);
            csilver.SetActive(false);
            cblue.SetActive(false);

            Cblackpic.SetActive(true);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CarColor") == 3)
        {
            cred.SetActive(true);
            Cblack.SetActive(false);
            cwhite.SetActive(false);
            csilver.SetActive(false);
            cblue.SetActive(false);

            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(true);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CarColor") == 4)
        {
            csilver.SetActive(true);
            Cblack.SetActive(false);
            cwhite.SetActive(false);
            cred.SetActive(false);
            cblue.SetActive(false);


            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(true);
            cbluepic.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CarColor") == 5)
        {
            cblue.SetActive(true);
            Cblack.SetActive(false);
            cwhite.SetActive(false);
            cred.SetActive(false);
            csilver.SetActive(false);

            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(true);
        }
    }

    public void AnClrFunc()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Each of level1 to level15 has this shape: optional click sound, the level's index within its
    /// environment (1 to 5), the environment code in env (1 for level1 to level5, 2 for level6 to
    /// level10, 3 for level11 to level15), then a load of the Game scene.
    /// </summary>
    public void level1()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        // Also read by Start on the next menu visit to raise lockCity.
        PlayerPrefs.SetInt("levelCity", 1);
        PlayerPrefs.SetInt("env", 1);

        // loadingCanvas is enabled only after this load request returns.
        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;

    }

    public void level2()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelCity", 2);
        PlayerPrefs.SetInt("env", 1);



        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;


    }

    public void level3()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelCity", 3);
        PlayerPrefs.SetInt("env", 1);
        Application.LoadLevel("Game");
        loadingCanvas.enabled = true;
    }

    public void level4()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelCity", 4);
        PlayerPrefs.SetInt("env", 1);

        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level5()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelCity", 5);
        PlayerPrefs.SetInt("env", 1);

        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    /// <summary>
    /// Desert levels write levelDesert and env 2; Start later uses levelDesert to raise lockDesert.
    /// </summary>
    public void level6()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelDesert", 1);
        PlayerPrefs.SetInt("env", 2);



        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level7()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelDesert", 2);
        PlayerPrefs.SetInt("env", 2);



        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;



    }


    public void level8()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelDesert", 3);
        PlayerPrefs.SetInt("env", 2);
        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level9()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelDesert", 4);
        PlayerPrefs.SetInt("env", 2);

        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level10()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelDesert", 5);
        PlayerPrefs.SetInt("env", 2);

        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    /// <summary>
    /// Forest levels write levelForest and env 3; Start later uses levelForest to raise lockForest.
    /// </summary>
    public void level11()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelForest", 1);
        PlayerPrefs.SetInt("env", 3);
        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level12()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelForest", 2);
        PlayerPrefs.SetInt("env", 3);

        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level13()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelForest", 3);
        PlayerPrefs.SetInt("env", 3);
        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level14()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("levelForest", 4);
        PlayerPrefs.SetInt("env", 3);
        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    public void level15()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        PlayerPrefs.SetInt("levelForest", 5);
        PlayerPrefs.SetInt("env", 3);

        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    /// <summary>
    /// Zeroes all three level keys, which can never lower a lock value in Start, and does not write
    /// env, so Game receives whatever environment code a level method last stored.
    /// </summary>
    public void FreeMode()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        PlayerPrefs.SetInt("levelCity", 0);
        PlayerPrefs.SetInt("levelDesert", 0);
        PlayerPrefs.SetInt("levelForest", 0);

        Application.LoadLevel("Game");

        loadingCanvas.enabled = true;
    }

    /// <summary>
    /// Each colour handler activates one car object, saves its CarColor code and shows select,
    /// without changing the preview images. Blue shows cwhite with code 1 and Brown shows cblue
    /// with code 5, matching ColorFunction's mapping, so the next Start restores the same car
    /// object.
    /// </summary>
    public void Blue()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }


        cwhite.SetActive(true);
        Cblack.SetActive(false);
        csilver.SetActive(false);
        cred.SetActive(false);
        cblue.SetActive(false);

        PlayerPrefs.SetInt("CarColor", 1);

        select.SetActive(true);
    }


    public void black()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        cwhite.SetActive(false);
        Cblack.SetActive(true);
        csilver.SetActive(false);
        cred.SetActive(false);
        cblue.SetActive(false);
        PlayerPrefs.SetInt("CarColor", 2);

        select.SetActive(true);
    }

    public void Brown()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        cwhite.SetActive(false);
        Cblack.SetActive(false);
        csilver.SetActive(false);
        cred.SetActive(false);
        cblue.SetActive(true);

        PlayerPrefs.SetInt("CarColor", 5);

        select.SetActive(true);

    }


    public void red()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        cwhite.SetActive(false);
        Cblack.SetActive(false);
        csilver.SetActive(false);
        cred.SetActive(true);
        cblue.SetActive(false);

        PlayerPrefs.SetInt("CarColor", 3);


        select.SetActive(true);
    }


    public void Silver()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        cwhite.SetActive(false);
        Cblack.SetActive(false);
        csilver.SetActive(true);
        cred.SetActive(false);
        cblue.SetActive(false);
        PlayerPrefs.SetInt("CarColor", 4);

        select.SetActive(true);
    }

   /// <summary>
   /// Each Extra handler shows a car object, sets its own key to 1 and resets each of the other
   /// three keys to 0, except a key already at 2, which is kept. CarColor is left unchanged and
   /// select is hidden. Example: with redExtra at 2 and brownExtra at 1, BlueExtra keeps redExtra
   /// at 2 and sets brownExtra to 0.
   /// </summary>
   public void BlueExtra()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        cwhite.SetActive(true);
        Cblack.SetActive(false);
        csilver.SetActive(false);
        cred.SetActive(false);
        cblue.SetActive(false);
        PlayerPrefs.SetInt("blueExtra", 1);
        select.SetActive(false);

        if (PlayerPrefs.GetInt("redExtra") != 2)
        {
            PlayerPrefs.SetInt("redExtra", 0);
        }


        if (PlayerPrefs.GetInt("brownExtra") != 2)
        {
            PlayerPrefs.SetInt("brownExtra", 0);
        }


        if (PlayerPrefs.GetInt("SilverExtra") != 2)
        {
            PlayerPrefs.SetInt("SilverExtra", 0);
        }

    }

    public void BrownExtra()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        cwhite.SetActive(false);
        Cblack.SetActive(false);
        csilver.SetActive(false);
        cred.SetActive(false);
        cblue.SetActive(true);
        select.SetActive(false);
        PlayerPrefs.SetInt("brownExtra", 1);

        if (PlayerPrefs.GetInt("blueExtra") != 2)
        {
            PlayerPrefs.SetInt("blueExtra", 0);
        }


        if (PlayerPrefs.GetInt("redExtra") != 2)
        {
            PlayerPrefs.SetInt("redExtra", 0);
        }


        if (PlayerPrefs.GetInt("SilverExtra") != 2)
        {
            PlayerPrefs.SetInt("SilverExtra", 0);
        }
    }

    public void redExtra()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        cwhite.SetActive(false);
        Cblack.SetActive(false);
        csilver.SetActive(false);
        cred.SetActive(true);
        cblue.SetActive(false);
        select.SetActive(false);
        PlayerPrefs.SetInt("redExtra", 1);

        if (PlayerPrefs.GetInt("blueExtra") != 2)
        {
            PlayerPrefs.SetInt("blueExtra", 0);
        }


        if (PlayerPrefs.GetInt("brownExtra") != 2)
        {
            PlayerPrefs.SetInt("brownExtra", 0);
        }


        if (PlayerPrefs.GetInt("SilverExtra") != 2)
        {
            PlayerPrefs.SetInt("SilverExtra", 0);
        }
    }

    public void SilverExtra()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        cwhite.SetActive(false);
        Cblack.SetActive(false);
        csilver.SetActive(true);
        cred.SetActive(false);
        cblue.SetActive(false);
        select.SetActive(false);
        PlayerPrefs.SetInt("SilverExtra", 1);

        if (PlayerPrefs.GetInt("blueExtra") != 2)
        {
            PlayerPrefs.SetInt("blueExtra", 0);
        }


        if (PlayerPrefs.GetInt("redExtra") != 2)
        {
            PlayerPrefs.SetInt("redExtra", 0);
        }


        if (PlayerPrefs.GetInt("brownExtra") != 2)
        {
            PlayerPrefs.SetInt("brownExtra", 0);
        }
    }


    /// <summary>
    /// Steps the preview one place along black, white, red, silver, blue, testing in that order so
    /// only one branch runs; on blue, or with no preview active, nothing changes. Only the preview
    /// images move, CarColor and the car object stay as they are.
    /// </summary>
    public void left()
    {
        print("left func");
        select.SetActive(false);

        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        // activeInHierarchy is false when the object or any parent is inactive, so the step only
        // happens while the preview is active in the scene.
        if (Cblackpic.activeInHierarchy)
        {
            Cblackpic.SetActive(false);
            cwhitepic.SetActive(true);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (cwhitepic.activeInHierarchy)
        {
            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(true);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (credpic.activeInHierarchy)
        {
            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(true);
            cbluepic.SetActive(false);
        }
        else if (csilverpic.activeInHierarchy)
        {
            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(true);
        }
    }

    /// <summary>
    /// Reverse of left, stepping blue, silver, red, white, black; on black, or with no preview
    /// active, nothing changes.
    /// </summary>
    public void Right()
    {

        print("right func");

        select.SetActive(false);

        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }



        if (cwhitepic.activeInHierarchy)
        {
            Cblackpic.SetActive(true);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (credpic.activeInHierarchy)
        {
            Cblackpic.SetActive(false);
            cwhitepic.SetActive(true);
            credpic.SetActive(false);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (csilverpic.activeInHierarchy)
        {
            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(true);
            csilverpic.SetActive(false);
            cbluepic.SetActive(false);
        }
        else if (cbluepic.activeInHierarchy)
        {
            Cblackpic.SetActive(false);
            cwhitepic.SetActive(false);
            credpic.SetActive(false);
            csilverpic.SetActive(true);
            cbluepic.SetActive(false);
        }
    }
}
