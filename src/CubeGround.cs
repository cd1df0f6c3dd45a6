/*
 * Activates every object in Character when a collider tagged "Player" enters this trigger; other
 * tags are ignored, and nothing here deactivates them again.
 */
using System.Runtime;
using System.Runtime.Remoting;
using UnityEngine;
using UnityEngine.UI;

public class CubeGround : MonoBehaviour
{

    public GameObject[] Character;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            for(int a =0;a < Character.Length; a++)
            {
                Character[a].SetActive(true);
            }
        
        }


    }
}
