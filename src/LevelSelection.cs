/*
 * Unlocks level buttons from saved progress and records which level the player picks. "lockCity"
 * holds the highest level reached and only grows, raised to "LevelNumber" whenever that is larger.
 * Level1 to Level15 set "LevelNumber", which ObjectHandler reads at Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour {
    

    public GameObject[] levelbtn;
    public GameObject[] lockbtn;

    // Use this for initialization
    void Start () {

        if (PlayerPrefs.GetInt("lockCity") < PlayerPrefs.GetInt("LevelNumber"))
        {
            PlayerPrefs.SetInt("lockCity", PlayerPrefs.GetInt("LevelNumber"));
        }
            // Every button starts disabled, so only the loop below decides which can be pressed.
            for (int a = 0; a < levelbtn.Length; a++)
        {
            levelbtn[a].GetComponent<Button>().interactable = false;
        }

        // Enables the first lockCity − 1 buttons and hides their locks. For example, lockCity 4
        // opens indexes 0–2, while 0 or 1 opens none. Both arrays need at least that many entries.
        for (int a = 0; a < PlayerPrefs.GetInt("lockCity") - 1; a++)
        {
            levelbtn[a].GetComponent<Button>().interactable = true;
            lockbtn[a].SetActive(false);
        }
    }

    public void Level1()
    {
        PlayerPrefs.SetInt("LevelNumber", 1);
    }
    public void Level2()
    {
        PlayerPrefs.SetInt("LevelNumber", 2);
    }
    public void Level3()
    {
        PlayerPrefs.SetInt("LevelNumber", 3);
    }
    public void Level4()
    {
        PlayerPrefs.SetInt("LevelNumber", 4);
    }
    public void Level5()
    {
        PlayerPrefs.SetInt("LevelNumber", 5);
    }
    public void Level6()
    {
        PlayerPrefs.SetInt("LevelNumber", 6);
    }
    public void Level7()
    {
        PlayerPrefs.SetInt("LevelNumber", 7);
    }
    public void Level8()
    {
        PlayerPrefs.SetInt("LevelNumber", 8);
    }
    public void Level9()
    {
        PlayerPrefs.SetInt("LevelNumber", 9);
    }
    public void Level10()
    {
        PlayerPrefs.SetInt("LevelNumber", 10);
    }
    public void Level11()
    {
        PlayerPrefs.SetInt("LevelNumber", 11);
    }
    public void Level12()
    {
        PlayerPrefs.SetInt("LevelNumber", 12);
    }
    public void Level13()
    {
        PlayerPrefs.SetInt("LevelNumber", 13);
    }
    public void Level14()
    {
        PlayerPrefs.SetInt("LevelNumber", 14);
    }
    public void Level15()
    {
        PlayerPrefs.SetInt("LevelNumber", 15);
    }
}
