/*
 * Prepares a level when the scene wakes: it recolours TrainBody from the saved BusColour, switches
 * Bus on, then uses the saved LevelNumber to place Bus, BackObjects and Arrow and to activate one
 * pickup station and one drop station with their points. Nothing is ever deactivated, so objects
 * that are not chosen keep their scene state. Levels share four spawn layouts; the pickup station
 * is fixed by the layout, while the drop station, the picker's exact spot and the arrow yaw vary
 * by level.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour {
    public GameObject Bus;
    /// <summary>
    /// Every colour branch in Awake picks element 0.
    /// </summary>
    public GameObject[] longTruckBus;
    /// <summary>
    /// Station arrays indexed 0 to 3: MainBusStGet[k] is always activated together with
    /// PickerPointStk, and MainBusStGive[k] together with DroperPointStk.
    /// </summary>
    public GameObject[] MainBusStGet,MainBusStGive;
    public GameObject BackObjects;
    /// <summary>
    /// Picker points are moved per level before being shown; dropper points are only activated,
    /// never moved, so they appear where the scene placed them.
    /// </summary>
    public GameObject PickerPointSt0, PickerPointSt1, PickerPointSt2, PickerPointSt3,
         DroperPointSt0, DroperPointSt1, DroperPointSt2, DroperPointSt3;
    /// <summary>
    /// Working copy of TrainBody's material array; slot 0 is replaced with the chosen colour.
    /// </summary>
    private Material[] Mats;

    /// <summary>
    /// Indexed directly by the saved BusColour value 0 to 3, so it needs at least four entries.
    /// </summary>
    public Material[] colour;
    public GameObject TrainBody;

    public GameObject Arrow;
    // Use this for initialization

    private void Awake()
    {
        
        // Renderer.materials returns a copy of the array, so each branch changes slot 0 on this
        // copy and assigns the whole array back; changing Mats[0] alone would leave the renderer
        // unchanged.
        Mats = TrainBody.GetComponent<Renderer>().materials;
        // A BusColour of 0, which is also what an unsaved key reads as, picks colour[0]; values
        // outside 0 to 3 leave Bus as set in the Inspector and keep the body's original materials.
        if (PlayerPrefs.GetInt("BusColour") == 0)
        {
            Bus = longTruckBus[0];
            Mats[0] = colour[0];
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
        else if (PlayerPrefs.GetInt("BusColour") == 1)
        {
            Bus = longTruckBus[0];
            Mats[0] = colour[1];
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
        else if (PlayerPrefs.GetInt("BusColour") == 2)
        {
            Bus = longTruckBus[0];
            Mats[0] = colour[2];
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
        else if (PlayerPrefs.GetInt("BusColour") == 3)
        {
            Bus = longTruckBus[0];
            Mats[0] = colour[3];
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
      
        // Bus is switched on whichever colour branch ran, so with an unexpected colour it is the
        // Inspector's Bus that appears.
        Bus.SetActive(true);
        // Chain keyed on LevelNumber 1 to 15; a missing key reads as 0, and 0 or anything above 15
        // matches no branch, so every object stays where the scene placed it and no further
        // station is shown.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            
            // Levels 1 and 6 share this spawn and set no rotation for Bus, so it keeps the
            // rotation it has in the scene.
            Bus.transform.position = new Vector3(307.0f, 22.50f, 377f);
            // Level 1 picks up at station 0 through MainBusStGet[0] and PickerPointSt0, and drops
            // at station 1 through MainBusStGive[1] and DroperPointSt1.
            MainBusStGet[0].SetActive(true);
            // BackObjects is moved to one position per spawn layout; this layout also leaves its
            // rotation as in the scene.
            BackObjects.transform.position = new Vector3(0f, 0f, 0f);
            PickerPointSt0.transform.position = new Vector3(331f, 22.25f, 410f);
            PickerPointSt0.SetActive(true);
            MainBusStGive[1].SetActive(true);
            DroperPointSt1.SetActive(true);
            // Level 1 sets no arrow rotation, so the arrow keeps its scene yaw; level 6 turns it
            // to 180.
            Arrow.transform.position = new Vector3(310f, 21.50f, 430f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
           
            // Levels 2, 3 and 12 share this spawn, BackObjects placement and arrow position, and
            // all pick up at station 1.
            Bus.transform.position = new Vector3(63f, 23.50f, 438f);
            Bus.transform.rotation = Quaternion.Euler(0f, -208f, 0f);
            MainBusStGet[1].SetActive(true);
            BackObjects.transform.position =new Vector3( 168f, 1f, 910f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 154f, 0f);
            PickerPointSt1.transform.position = new Vector3(45.29f, 23.25f, 400.63f);
            PickerPointSt1.SetActive(true);
            MainBusStGive[0].SetActive(true);
            DroperPointSt0.SetActive(true);
            Arrow.transform.position = new Vector3(84f, 21.50f, 389f);
            Arrow.transform.rotation = Quaternion.Euler(0f, -17f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            
            Bus.transform.position = new Vector3(63f, 23.50f, 438f);
            Bus.transform.rotation = Quaternion.Euler(0f, -208f, 0f);
            MainBusStGet[1].SetActive(true);
            BackObjects.transform.position =new Vector3( 168f, 1f, 910f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 154f, 0f);
            PickerPointSt1.transform.position = new Vector3(42.17f, 23.25f, 406f);
            PickerPointSt1.SetActive(true);
            // Level 3 differs from level 2 in its picker spot, its drop station (2 instead of 0)
            // and an arrow yaw of 153 instead of -17.
            MainBusStGive[2].SetActive(true);
            DroperPointSt2.SetActive(true);
            Arrow.transform.position = new Vector3(84f, 21.50f, 389f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 153f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
        
            // Levels 4, 5, 9 and 14 share this spawn at station 2; levels 4 and 5 drop at stations
            // 1 and 0 with arrow yaw 250, levels 9 and 14 drop at station 3 with yaw 70.
            Bus.transform.position = new Vector3( 60f, 13.2f, 95f);
            Bus.transform.rotation = Quaternion.Euler(0f, 70f, 0f);
            MainBusStGet[2].SetActive(true);
            BackObjects.transform.position =new Vector3( -394.5f, -9.25f, 260f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 71f, 0f);
            PickerPointSt2.transform.position =new Vector3(85f, 13f, 71.75f);
            PickerPointSt2.SetActive(true);
            MainBusStGive[1].SetActive(true);
            DroperPointSt1.SetActive(true);
            Arrow.transform.position = new Vector3(113f, 11.0f, 112f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 250f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
         
            Bus.transform.position = new Vector3( 60f, 13.2f, 95f);
            Bus.transform.rotation = Quaternion.Euler(0f, 70f, 0f);
            MainBusStGet[2].SetActive(true);
            BackObjects.transform.position = new Vector3(-394.5f, -9.25f, 260f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 71f, 0f);
            // Levels 5 and 9 put the picker at this same spot; levels 4 and 14 each use their own.
            PickerPointSt2.transform.position = new Vector3(90.39f, 13f, 73.7f);
            PickerPointSt2.SetActive(true);
            MainBusStGive[0].SetActive(true);
            DroperPointSt0.SetActive(true);
            Arrow.transform.position = new Vector3(113f, 11.0f, 112f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 250f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {

            Bus.transform.position = new Vector3(307.0f, 22.50f, 377f);
            MainBusStGet[0].SetActive(true);
            BackObjects.transform.position = new Vector3(0f, 0f, 0f);
            PickerPointSt0.transform.position = new Vector3(331f, 22.25f, 404f);
            PickerPointSt0.SetActive(true);
            // Level 6 drops at station 3, so MainBusStGive and the dropper points need a fourth
            // entry.
            MainBusStGive[3].SetActive(true);
            DroperPointSt3.SetActive(true);
            Arrow.transform.position = new Vector3(310f, 21.50f, 430f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            // Levels 7, 8, 10, 11, 13 and 15 share this spawn at station 3, the layout with the
            // most levels.
            Bus.transform.position = new Vector3(413f, 10.5f, 690f);
            Bus.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            MainBusStGet[3].SetActive(true);
            BackObjects.transform.position = new Vector3(19f, -12f, 978f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 87f, 0f);
            // Picker spots in this layout: x 446 for levels 7 and 13, 439.51 for level 8, 428 for
            // level 10 and 434 for levels 11 and 15.
            PickerPointSt3.transform.position = new Vector3(446f, 10.25f, 666f);
            PickerPointSt3.SetActive(true);
            MainBusStGive[0].SetActive(true);
            DroperPointSt0.SetActive(true);
            Arrow.transform.position = new Vector3(463f, 7.5f, 688f);
            // In this layout the arrow yaw is 85 when the drop station is 0 or 1 and 260 when it
            // is 2.
            Arrow.transform.rotation = Quaternion.Euler(0f, 85f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            Bus.transform.position = new Vector3(413f, 10.5f, 690f);
            Bus.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            MainBusStGet[3].SetActive(true);
            BackObjects.transform.position = new Vector3(19f, -12f, 978f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 87f, 0f);
            PickerPointSt3.transform.position = new Vector3(439.51f, 10.25f, 666f);
            PickerPointSt3.SetActive(true);
            MainBusStGive[2].SetActive(true);
            DroperPointSt2.SetActive(true);
            Arrow.transform.position = new Vector3(463f, 7.5f, 688f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 260f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {

            Bus.transform.position = new Vector3(60f, 13.2f, 95f);
            Bus.transform.rotation = Quaternion.Euler(0f, 70f, 0f);
            MainBusStGet[2].SetActive(true);
            BackObjects.transform.position = new Vector3(-394.5f, -9.25f, 260f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 71f, 0f);
            PickerPointSt2.transform.position = new Vector3(90.39f, 13f, 73.7f);
            PickerPointSt2.SetActive(true);
            MainBusStGive[3].SetActive(true);
            DroperPointSt3.SetActive(true);
            Arrow.transform.position = new Vector3(113f, 11.0f, 112f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 70f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {

            Bus.transform.position = new Vector3(413f, 10.5f, 690f);
            Bus.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            MainBusStGet[3].SetActive(true);
            BackObjects.transform.position = new Vector3(19f, -12f, 978f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 87f, 0f);
            // Level 10 repeats level 7 except for the picker spot.
            PickerPointSt3.transform.position = new Vector3(428f, 10.25f, 664.84f);
            PickerPointSt3.SetActive(true);
            MainBusStGive[0].SetActive(true);
            DroperPointSt0.SetActive(true);
            Arrow.transform.position = new Vector3(463f, 7.5f, 688f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 85f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            Bus.transform.position = new Vector3(413f, 10.5f, 690f);
            Bus.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            MainBusStGet[3].SetActive(true);
            BackObjects.transform.position = new Vector3(19f, -12f, 978f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 87f, 0f);
            PickerPointSt3.transform.position = new Vector3(434f, 10.25f, 665f);
            PickerPointSt3.SetActive(true);
            MainBusStGive[1].SetActive(true);
            DroperPointSt1.SetActive(true);
            Arrow.transform.position = new Vector3(463f, 7.5f, 688f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 85f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            // Level 12 reuses level 2's spawn, picker spot and arrow yaw but drops at station 3.
            Bus.transform.position = new Vector3(63f, 23.50f, 438f);
            Bus.transform.rotation = Quaternion.Euler(0f, -208f, 0f);
            MainBusStGet[1].SetActive(true);
            BackObjects.transform.position = new Vector3(168f, 1f, 910f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 154f, 0f);
            PickerPointSt1.transform.position = new Vector3(45.29f, 23.25f, 400.63f);
            PickerPointSt1.SetActive(true);
            MainBusStGive[3].SetActive(true);
            DroperPointSt3.SetActive(true);
            Arrow.transform.position = new Vector3(84f, 21.5f, 389f);
            Arrow.transform.rotation = Quaternion.Euler(0f, -17f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            // Level 13 is level 11 with the picker moved to level 7's spot.
            Bus.transform.position = new Vector3(413f, 10.5f, 690f);
            Bus.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            MainBusStGet[3].SetActive(true);
            BackObjects.transform.position = new Vector3(19f, -12f, 978f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 87f, 0f);
            PickerPointSt3.transform.position = new Vector3(446f, 10.25f, 666f);
            PickerPointSt3.SetActive(true);
            MainBusStGive[1].SetActive(true);
            DroperPointSt1.SetActive(true);
            Arrow.transform.position = new Vector3(463f, 7.5f, 688f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 85f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {

            // Level 14 matches level 9 except for a picker spot further along x, 96 against 90.39.
            Bus.transform.position = new Vector3(60f, 13.2f, 95f);
            Bus.transform.rotation = Quaternion.Euler(0f, 70f, 0f);
            MainBusStGet[2].SetActive(true);
            BackObjects.transform.position = new Vector3(-394.5f, -9.25f, 260f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 71f, 0f);
            PickerPointSt2.transform.position = new Vector3(96f, 13f, 75.85f);
            PickerPointSt2.SetActive(true);
            MainBusStGive[3].SetActive(true);
            DroperPointSt3.SetActive(true);
            Arrow.transform.position = new Vector3(113f, 11.0f, 112f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 70f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            // Level 15 matches level 11 except that it drops at station 2 and turns the arrow to
            // 260.
            Bus.transform.position = new Vector3(413f, 10.5f, 690f);
            Bus.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            MainBusStGet[3].SetActive(true);
            BackObjects.transform.position = new Vector3(19f, -12f, 978f);
            BackObjects.transform.rotation = Quaternion.Euler(0f, 87f, 0f);
            PickerPointSt3.transform.position = new Vector3(434f, 10.25f, 665f);
            PickerPointSt3.SetActive(true);
            MainBusStGive[2].SetActive(true);
            DroperPointSt2.SetActive(true);
            Arrow.transform.position = new Vector3(463f, 7.5f, 688f);
            Arrow.transform.rotation = Quaternion.Euler(0f, 260f, 0f);
        }
        // Logs the saved colour value after setup, including values outside 0 to 3 that matched no
        // branch.
        print("buscolor   " + PlayerPrefs.GetInt("BusColour"));
    }
}
