/*
 * Sets up the chosen driving scene in Awake from PlayerPrefs. The "env" key picks one of three
 * setups, each enabling an environment root and its companion object, placing and rotating the car
 * and replacing the skybox. The level key for that environment ("levelCity" for 1, "levelDesert"
 * for 2, "levelForest" for 3) then enables a fixed set of objects from the matching array, with
 * the same index sets per level in all three arrays. Objects are only activated here, never
 * deactivated, so anything unlisted keeps its scene state.
 */
using UnityEngine;

public class manage : MonoBehaviour {
    public GameObject city;
    public GameObject Forest;
    public GameObject Desert;
    public GameObject car;
    public Material desert;
    public Material forest;
    public Material Snow;
    /// <summary>
    /// The level 4 and 5 branches index up to 9, so each of the three arrays needs at least 10
    /// entries for those levels, or Awake throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] cube;
    public GameObject[] DesertCube;
    public GameObject[] ForestCube;
    public GameObject DL;
    public GameObject ForestA;
    public GameObject DesertA;
    public GameObject CityA;
    public GameObject Snowing;


    /// <summary>
    /// Done in Awake so the car's pose and the scenery are set before any Start method in the scene
    /// runs.
    /// </summary>
    void Awake () {
        // A missing "env" key reads as 0 and, like any value outside 1 to 3, matches no branch:
        // nothing is enabled and the car and skybox keep their scene values.
        if (PlayerPrefs.GetInt("env") == 1)
        {
            city.SetActive(true);
            // Env 1 puts the car at (-1600, 1, 320) turned 90 degrees about Y. Env 2 uses (-480,
            // 6, 320) with the same heading, and env 3 uses (330, 23, 110) with no rotation.
            car.transform.position = new Vector3(-1600, 1, 320);
            car.transform.rotation = Quaternion.Euler(0, 90, 0);
            RenderSettings.skybox = forest;
            CityA.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("env") == 2)
        {
            Desert.SetActive(true);
            car.transform.position = new Vector3(-480, 6, 320);

            RenderSettings.skybox = Snow;
            car.transform.rotation = Quaternion.Euler(0, 90, 0);
            DesertA.SetActive(true);
            Snowing.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("env") == 3)
        {
            Forest.SetActive(true);
            car.transform.position = new Vector3(330, 23, 110);
            car.transform.rotation = Quaternion.Euler(0, 0, 0);
            RenderSettings.skybox = desert;
            ForestA.SetActive(true);
        }




        // Each check also tests "env", so only the active environment's chain can fire, and a
        // level outside 1 to 5 enables nothing. The index sets are 0, 1, 4 for level 1; 2, 8, 6
        // for level 2; 3, 7, 6, 5 for level 3; 4, 2, 8, 6, 9 for level 4; and 7, 0, 2, 9, 4, 3 for
        // level 5.
        if (PlayerPrefs.GetInt("levelCity") == 1 && PlayerPrefs.GetInt("env") == 1)
        {
            cube[0].SetActive(true);
            cube[1].SetActive(true);
            cube[4].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelCity") == 2 && PlayerPrefs.GetInt("env") == 1)
        {

            cube[2].SetActive(true);
            cube[8].SetActive(true);
            cube[6].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelCity") == 3 && PlayerPrefs.GetInt("env") == 1)
        {
            cube[3].SetActive(true);
            cube[7].SetActive(true);
            cube[6].SetActive(true);
            cube[5].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelCity") == 4 && PlayerPrefs.GetInt("env") == 1)
        {
            cube[4].SetActive(true);
            cube[2].SetActive(true);
            cube[8].SetActive(true);
            cube[6].SetActive(true);
            cube[9].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelCity") == 5 && PlayerPrefs.GetInt("env") == 1)
        {
            cube[7].SetActive(true);
            cube[0].SetActive(true);
            cube[2].SetActive(true);
            cube[9].SetActive(true);
            cube[4].SetActive(true);
            cube[3].SetActive(true);
        }



        // The same index sets apply to DesertCube when env is 2; for example, levelDesert 3
        // enables DesertCube 3, 7, 6 and 5.
        if (PlayerPrefs.GetInt("levelDesert") == 1 && PlayerPrefs.GetInt("env") == 2)
        {
            DesertCube[0].SetActive(true);
            DesertCube[1].SetActive(true);
            DesertCube[4].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelDesert") == 2 && PlayerPrefs.GetInt("env") == 2)
        {

            DesertCube[2].SetActive(true);
            DesertCube[8].SetActive(true);
            DesertCube[6].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelDesert") == 3 && PlayerPrefs.GetInt("env") == 2)
        {
            DesertCube[3].SetActive(true);
            DesertCube[7].SetActive(true);
            DesertCube[6].SetActive(true);
            DesertCube[5].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelDesert") == 4 && PlayerPrefs.GetInt("env") == 2)
        {
            DesertCube[4].SetActive(true);
            DesertCube[2].SetActive(true);
            DesertCube[8].SetActive(true);
            DesertCube[6].SetActive(true);
            DesertCube[9].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelDesert") == 5 && PlayerPrefs.GetInt("env") == 2)
        {
            DesertCube[7].SetActive(true);
            DesertCube[0].SetActive(true);
            DesertCube[2].SetActive(true);
            DesertCube[9].SetActive(true);
            DesertCube[4].SetActive(true);
            DesertCube[3].SetActive(true);
        }





        // The same sets apply to ForestCube when env is 3; for example, levelForest 2 enables
        // ForestCube 2, 8 and 6.
        if (PlayerPrefs.GetInt("levelForest") == 1 && PlayerPrefs.GetInt("env") == 3)
        {
            ForestCube[0].SetActive(true);
            ForestCube[1].SetActive(true);
            ForestCube[4].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelForest") == 2 && PlayerPrefs.GetInt("env") == 3)
        {

            ForestCube[2].SetActive(true);
            ForestCube[8].SetActive(true);
            ForestCube[6].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelForest") == 3 && PlayerPrefs.GetInt("env") == 3)
        {
            ForestCube[3].SetActive(true);
            ForestCube[7].SetActive(true);
            ForestCube[6].SetActive(true);
            ForestCube[5].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelForest") == 4 && PlayerPrefs.GetInt("env") == 3)
        {
            ForestCube[4].SetActive(true);
            ForestCube[2].SetActive(true);
            ForestCube[8].SetActive(true);
            ForestCube[6].SetActive(true);
            ForestCube[9].SetActive(true);
        }
        else
        if (PlayerPrefs.GetInt("levelForest") == 5 && PlayerPrefs.GetInt("env") == 3)
        {
            ForestCube[7].SetActive(true);
            ForestCube[0].SetActive(true);
            ForestCube[2].SetActive(true);
            ForestCube[9].SetActive(true);
            ForestCube[4].SetActive(true);
            ForestCube[3].SetActive(true);
        }
    }

	// Update is called once per frame
	void Update () {
		
	}
}
