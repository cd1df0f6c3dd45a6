/*
 * Picks winter or normal scenery at scene start from the saved level number: levels 7 to 12 turn
 * on snow, the snow terrain, snowy road and tree materials and a snowy skybox.
 */
using UnityEngine;

public class SnowHandler : MonoBehaviour {

    public GameObject Snow,SimpleTerrain,SnowTerrain,Road
        ,TreeObject1,TreeObject2;
    public Material SnowMaterialOfRoad,SnowTree;
    public Material SkyboxSnow;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("LevelNumber") >6 &&PlayerPrefs.GetInt("LevelNumber")<13)
        {
            Snow.SetActive(true);
            Destroy(SimpleTerrain);
            SnowTerrain.SetActive(true);
            Road.GetComponent<Renderer>().material = SnowMaterialOfRoad;
            RenderSettings.skybox = SkyboxSnow;
            TreeObject1.GetComponent<Renderer>().material = SnowTree;
            TreeObject2.GetComponent<Renderer>().material = SnowTree;

        }
        else
        {
            // Every other level keeps the plain terrain and destroys the snow one.
            Destroy(SnowTerrain);
        }
	}
}
