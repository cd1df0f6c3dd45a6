using UnityEngine;

public class TargetAim : MonoBehaviour {
   
    private Transform player;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindWithTag("busgate").transform;
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(player.position);
    }
}
