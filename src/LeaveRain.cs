using UnityEngine;

public class LeaveRain : MonoBehaviour {
    public GameObject rain;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
		
	}
    /// <summary>
    /// activeInHierarchy is also false when a parent is inactive. In that case SetActive(true)
    /// still leaves rain hidden.
    /// </summary>
    public void rainleave()
    {
        if (rain.activeInHierarchy)
        {
            rain.SetActive(false);
        }
        else {
            rain.SetActive(true);
        }
    }
}
