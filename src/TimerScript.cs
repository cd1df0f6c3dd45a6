/*
 * Counts a per-level time limit down one second at a time, shows what is left as mm:ss, and calls
 * Player.ins.LoseLevl once the time reaches zero.
 */
using UnityEngine.UI;
using UnityEngine;

public class TimerScript : MonoBehaviour {
	public float[] TimeForLevels;
	public float FailureTime;

	public Text TimeText;
	public GameObject  GreenPanel,AfterLoaderAttachPanel; 
	 bool Flag=true;


	// Use this for initialization
	void Start () {

			
		int levelNumber = PlayerPrefs.GetInt ("LevelNumber");
		// LevelNumber 1 reads TimeForLevels[0].
		FailureTime = TimeForLevels [levelNumber-1];
		Invoke ("DecreaseTime", 1);
	}
	
	// Update is called once per frame
	void Update () {
		if (Flag == true) 
		{
			if(FailureTime==0)
			{
				Player.ins.LoseLevl ();
				Flag = false;
			}
		}
		int minutes = Mathf.FloorToInt(FailureTime/60);
		int seconds = Mathf.FloorToInt(FailureTime%60);
		
		TimeText.text = minutes.ToString("00") + ":" + seconds.ToString("00");
		
	}
	public void DecreaseTime()
	{
		// While either panel is active, the tick does not schedule the next one, so the countdown
		// stops for good.
		if(!GreenPanel.activeInHierarchy && !AfterLoaderAttachPanel.activeInHierarchy)
		{
			if(FailureTime>0)
			{
				FailureTime--;
				Invoke("DecreaseTime",1);	
			}
		}
	}
}
