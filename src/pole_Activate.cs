using UnityEngine;

public class pole_Activate : MonoBehaviour {

	Animator animator;
	public GameObject CubeGive;


	void Awake()
	{
		animator = GetComponent<Animator>();
	}


	//function activated when player enters trigger
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player" && CubeGive.activeInHierarchy) {
			//set trigger value to true inside animator
			animator.SetBool ("Gate",true);		

		}
	}

}
