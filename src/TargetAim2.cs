using UnityEngine;

public class TargetAim2 : MonoBehaviour {
    
    private Transform player;
	// Use this for initialization
	void Start () {
		player = GameObject.FindWithTag("Cubes").transform;
	}
	
	// Update is called once per frame
	void Update () {
            transform.LookAt(player.position);
    }
}
