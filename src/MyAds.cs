using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Has no behaviour; attaching it does nothing.
/// </summary>
public class MyAds : MonoBehaviour {
    
    // Use this for initialization
    void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		
	}
}
