using UnityEngine;

public class MiniBusTargetGet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Stops the Run animation, then removes the object. The entering collider's object must have
    /// an Animator.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "girlinside")
        {
            other.GetComponent<Animator>().SetBool("Run",false);
            Destroy(other.gameObject);
        }
    }
}
