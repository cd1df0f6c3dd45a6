/*
 * Keeps four Inspector-set groups of objects and gives each group a public method, suited to a
 * button, that flips every object in it between shown and hidden.
 */
using UnityEngine;

public class QuestionMark : MonoBehaviour {
    public GameObject[] Playtxt;
    public GameObject[] Cartxt;
    public GameObject[] Envtxt;
    public GameObject[] Modetxt;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void PlayText()
    {
        for (int i = 0;i< Playtxt.Length;i++)
        {
            // The test uses activeInHierarchy, so an object whose parent is inactive counts as
            // hidden and is set active on every call instead of being toggled off; an empty array
            // makes the call do nothing.
            if(!Playtxt[i].activeInHierarchy)
            {
                Playtxt[i].SetActive(true);
            }
            else if (Playtxt[i].activeInHierarchy)
            {
                Playtxt[i].SetActive(false);
            }
        }
    }
    public void CarText()
    {
        for (int i = 0; i < Cartxt.Length; i++)
        {
            if (!Cartxt[i].activeInHierarchy)
            {
                Cartxt[i].SetActive(true);
            }
            else if (Cartxt[i].activeInHierarchy)
            {
                Cartxt[i].SetActive(false);
            }
        }
    }
    public void EnvText()
    {
        for (int i = 0; i < Envtxt.Length; i++)
        {
            if (!Envtxt[i].activeInHierarchy)
            {
                Envtxt[i].SetActive(true);
            }
            else if (Envtxt[i].activeInHierarchy)
            {
                Envtxt[i].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Each object is toggled on its own, so a group whose objects start in mixed states stays
    /// mixed after every call.
    /// </summary>
    public void Modetext()
    {
        for (int i = 0;i < Modetxt.Length; i++)
        {
            if (!Modetxt[i].activeInHierarchy)
            {
                Modetxt[i].SetActive(true);
            }
            else if (Modetxt[i].activeInHierarchy)
            {
                Modetxt[i].SetActive(false);
            }
        }
    }
    
}
