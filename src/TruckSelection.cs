/*
 * Runs a vehicle picker that shows one of four vehicle objects at a time and saves the chosen one
 * in PlayerPrefs. left steps through Jeep, SUV, Prado, RangeRover and Right steps back, turning
 * off the other three. Each step also updates the arrow buttons at the ends of the row and, for
 * every vehicle but Jeep, reads that vehicle's unlock key to choose between the ad panel and the
 * select button. BusSelect then saves the index of whichever vehicle is active under "player".
 */
using UnityEngine;

public class TruckSelection : MonoBehaviour
{
    public GameObject Jeep;
    public GameObject SUV;
    public GameObject Prado;
    public GameObject RangeRover;
    public AudioSource button;
    public UnityEngine.UI.Button leftbtn;
    public UnityEngine.UI.Button rightbtn;
    public GameObject SelectBtn;
    public GameObject AdPan;
    // Use this for initialization
    void Start()
    {
        // Jeep is the row end that Right leads back to, so the right arrow starts disabled.
        rightbtn.interactable = false;
        leftbtn.interactable = true;
        Jeep.SetActive(true);
        AdPan.SetActive(false);
        SelectBtn.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Saves 0 for Jeep, 1 for SUV, 2 for Prado or 3 for RangeRover under "player". The checks are
    /// independent, so if no vehicle is active the key keeps its old value.
    /// </summary>
    public void BusSelect()
    {
        if (Jeep.activeInHierarchy)
        {
            PlayerPrefs.SetInt("player", 0);
        }
        if (SUV.activeInHierarchy)
        {
            PlayerPrefs.SetInt("player", 1);
        }
        if (Prado.activeInHierarchy)
        {
            PlayerPrefs.SetInt("player", 2);
        }
        if (RangeRover.activeInHierarchy)
        {
            PlayerPrefs.SetInt("player", 3);
        }
    }

    public void left()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the click sound plays unless
        // "SoundOnOff" holds a non-zero value.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        // Only one branch runs per click, and on RangeRover none matches, so that click only plays
        // the sound.
        if (Jeep.activeInHierarchy)
        {
            leftbtn.interactable = true;
            rightbtn.interactable = true;
            // An unlock value of 0, which is also what a never-set key reads as, swaps the select
            // button for the ad panel. Values other than 0 or 1 leave both as they were.
            if (PlayerPrefs.GetInt("SUV") == 0)
            {
                AdPan.SetActive(true);
                SelectBtn.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("SUV") == 1)
            {
                AdPan.SetActive(false);
                SelectBtn.SetActive(true);
            }
            // All four are set so that only SUV stays active, which BusSelect and the next arrow
            // click rely on.
            Jeep.SetActive(false);
            SUV.SetActive(true);
            Prado.SetActive(false);
            RangeRover.SetActive(false);
        }

        else if (SUV.activeInHierarchy)
        {
            leftbtn.interactable = true;
            rightbtn.interactable = true;
            if (PlayerPrefs.GetInt("Prado") == 0)
            {
                AdPan.SetActive(true);
                SelectBtn.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("Prado") == 1)
            {
                AdPan.SetActive(false);
                SelectBtn.SetActive(true);
            }
            Jeep.SetActive(false);
            SUV.SetActive(false);
            Prado.SetActive(true);
            RangeRover.SetActive(false);
        }
        else if (Prado.activeInHierarchy)
        {
            // RangeRover ends the row in the left direction, so the left arrow is disabled until
            // Right re-enables it.
            leftbtn.interactable = false;
            rightbtn.interactable = true;
            if (PlayerPrefs.GetInt("RangeRover") == 0)
            {
                AdPan.SetActive(true);
                SelectBtn.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("RangeRover") == 1)
            {
                AdPan.SetActive(false);
                SelectBtn.SetActive(true);
            }
            Jeep.SetActive(false);
            SUV.SetActive(false);
            Prado.SetActive(false);
            RangeRover.SetActive(true);
        }
    }

    /// <summary>
    /// Works like left in reverse; on Jeep no branch matches, so only the sound plays.
    /// </summary>
    public void Right()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        // Jeep has no unlock key, so moving to it always shows the select button.
        if (SUV.activeInHierarchy)
        {
            rightbtn.interactable = false;
            leftbtn.interactable = true;
            AdPan.SetActive(false);
            SelectBtn.SetActive(true);
            Jeep.SetActive(true);
            SUV.SetActive(false);
            Prado.SetActive(false);
            RangeRover.SetActive(false);
        }

        else if (Prado.activeInHierarchy)
        {
            rightbtn.interactable = true;
            leftbtn.interactable = true;
            if (PlayerPrefs.GetInt("SUV") == 0)
            {
                AdPan.SetActive(true);
                SelectBtn.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("SUV") == 1)
            {
                AdPan.SetActive(false);
                SelectBtn.SetActive(true);
            }
            Jeep.SetActive(false);
            SUV.SetActive(true);
            Prado.SetActive(false);
            RangeRover.SetActive(false);
        }
        else if (RangeRover.activeInHierarchy)
        {
            rightbtn.interactable = true;
            leftbtn.interactable = true;
            if (PlayerPrefs.GetInt("Prado") == 0)
            {
                AdPan.SetActive(true);
                SelectBtn.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("Prado") == 1)
            {
                AdPan.SetActive(false);
                SelectBtn.SetActive(true);
            }
            Jeep.SetActive(false);
            SUV.SetActive(false);
            Prado.SetActive(true);
            RangeRover.SetActive(false);
        }
    }
}
