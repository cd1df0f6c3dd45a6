/*
 * Hides some of the four vehicle objects at scene start, according to the level number saved in
 * "LevelNumber".
 */
using UnityEngine;

public class ObjectHandler : MonoBehaviour {
    public GameObject Trailer;
    public GameObject Tanker;
    public GameObject Semi;
    public GameObject Logger;
    // Use this for initialization
    void Start ()
    {
        // Each level is checked separately and objects are only ever deactivated, so unlisted
        // levels (1, 5, 9, 15 and any other value) keep all four active. For example, level 8
        // hides Tanker, Trailer and Logger, leaving Semi; level 4 leaves only Trailer.
        int LevelValue = PlayerPrefs.GetInt("LevelNumber");
        
        // Levels 2–4 remove Logger, then Semi, then Tanker, one more object at each level.
        if(LevelValue == 2)
        {            
            Logger.SetActive(false);
        }
        
        if(LevelValue == 3)
        {            
            Logger.SetActive(false);
            Semi.SetActive(false);
        }

        if(LevelValue == 4)
        {           
            Logger.SetActive(false);
            Semi.SetActive(false);
            Tanker.SetActive(false);
        }

        if (LevelValue == 6)
        {
          Tanker.SetActive(false);
        }

        if (LevelValue == 7)
        {
            Tanker.SetActive(false);
            Semi.SetActive(false);
        }

        if (LevelValue == 8)
        {
            Tanker.SetActive(false);
            Trailer.SetActive(false);
            Logger.SetActive(false);
        }

        if (LevelValue == 10)
        {
            Tanker.SetActive(false);
        }

        if (LevelValue == 11)
        {
            Trailer.SetActive(false);
        }

        if (LevelValue == 12)
        {
            Tanker.SetActive(false);
        }

        if (LevelValue == 13)
        {
            Tanker.SetActive(false);
            Semi.SetActive(false);
        }

        if (LevelValue == 14)
        {
            Tanker.SetActive(false);
            Semi.SetActive(false);
            Logger.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
