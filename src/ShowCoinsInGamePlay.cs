using UnityEngine.UI;
using UnityEngine;

public class ShowCoinsInGamePlay : MonoBehaviour {
	public Text CoinsText;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		CoinsText.text = PlayerPrefs.GetInt("Coin").ToString();
		
	}
}
