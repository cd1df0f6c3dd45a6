/*
 * Toggles TrainBody's material slot 4 between red and black. The static pradoclrRange carries the
 * choice across scene loads within one run, but it isn't saved to PlayerPrefs.
 */
using UnityEngine;

public class ClrScriptRange : MonoBehaviour {

    Material[] Mats;
    public Material red;
    public Material black;
	public static bool pradoclrRange = false;
    public GameObject TrainBody;


    // Use this for initialization
    void Start()
    {
        Mats = TrainBody.GetComponent<Renderer>().materials;

        if (pradoclrRange == false)
        {
            // TrainBody needs at least five materials for slot 4.
            Mats[4] = red;
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
        else
        {
            Mats[4] = black;
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
    }

    // Update is called once per frame
    void Update()
    {
        

    }
    public void clr()
    {
        // Any slot-4 material other than black switches to black.
        if (Mats[4] == black)
        {
			pradoclrRange = false;
            Mats[4] = red;
            TrainBody.GetComponent<Renderer>().materials = Mats;
		}
		else 
		{
			pradoclrRange = true;
            Mats[4] = black;
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
    }
}
