using UnityEngine;

public class camColl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter(Collision other)
    {
        print(other);
    }
    void OnTriggerEnter(Collider other)
    {
        print("trig " + other);
    }
}
