/*
 * Picks one of two texture lists from the LevelNumber key in Awake and builds a new terrain object
 * painted with it.
 */
using UnityEngine;

public class teriancolor : MonoBehaviour {

public Texture2D[] TerrainTextures;

	public Texture2D[] TerrainTexturesSimple;


    public TerrainData terraindata;

    public Terrain terrain;

	// Use this for initialization

	void Awake ()
	{
		int currentLevel = PlayerPrefs.GetInt ("LevelNumber");

		// Levels 7 to 12 use TerrainTextures; every other value, including 0 for an unset key,
		// uses TerrainTexturesSimple.
		if (currentLevel>6 && currentLevel<13) 
		{
			//snow
			CreateTerrainSnow ();

		} 
		else 
		{
			//rest all
			CreateTerrainSimple ();
		}







	}
	
/// <summary>
/// Wraps each texture in a SplatPrototype tiled every 10 by 10 units, assigns the set to
/// terraindata, then creates a terrain object from that data and stores its Terrain, replacing any
/// inspector value.
/// </summary>
public void CreateTerrainSnow()
	{
		SplatPrototype[] sp = new SplatPrototype[TerrainTextures.Length];
		
		for(int i =0; i < TerrainTextures.Length; i++)
		{
			sp[i] = new SplatPrototype();
			sp[i].texture = TerrainTextures[i];
			sp[i].tileSize = new Vector2(10,10);
		}
		
		//assign to terrain data
		terraindata.splatPrototypes = sp;

        terrain = Terrain.CreateTerrainGameObject(terraindata).GetComponent<Terrain>();
	
	}

	/// <summary>
	/// Same steps as CreateTerrainSnow, using TerrainTexturesSimple.
	/// </summary>
	public void CreateTerrainSimple()
	{
		SplatPrototype[] sp = new SplatPrototype[TerrainTexturesSimple.Length];
		
		for(int i =0; i < TerrainTexturesSimple.Length; i++)
		{
			sp[i] = new SplatPrototype();
			sp[i].texture = TerrainTexturesSimple[i];
			sp[i].tileSize = new Vector2(10,10);
		}
		
		//assign to terrain data
		terraindata.splatPrototypes = sp;

        terrain = Terrain.CreateTerrainGameObject(terraindata).GetComponent<Terrain>();
	
	}




}
