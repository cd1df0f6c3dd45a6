using UnityEngine;

public class NosHere : MonoBehaviour {
    public GameObject nos1;
    public GameObject nos2;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Both effect objects always switch together, and repeated calls change nothing.
    /// </summary>
    public void NosOn()
    {
        nos1.SetActive(true);
        nos2.SetActive(true);
    }
    public void NosOff()
    {
        nos1.SetActive(false);
        nos2.SetActive(false);
    }
}
