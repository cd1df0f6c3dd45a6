using UnityEngine;

public class SnowCol : MonoBehaviour {

	public GameObject Snow;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			Snow.SetActive(false);
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			Snow.SetActive(true);
		}

	}
}
