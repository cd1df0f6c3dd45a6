using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameSound : MonoBehaviour {

    public AudioClip otherClip1;
    public AudioClip otherClip2;
    // Use this for initialization
    void Start()
    {
		AudioSource audio = GetComponent<AudioSource>();
		audio.clip = otherClip1;
		audio.Play ();
    }

    /// <summary>
    /// Cycles otherClip1 → otherClip2 → no clip → otherClip1, playing each clip it sets (setting
    /// a clip stops the one playing).
    /// </summary>
    public void SoundBtn()
    {


		AudioSource audio = GetComponent<AudioSource>();

		if (audio.clip == otherClip1)
		{
			audio.clip = otherClip2;
			audio.Play ();

		}
		else if (audio.clip == otherClip2)
		{
			audio.clip = null;
		}
		else if (audio.clip == null)
		{
			audio.clip = otherClip1;
			audio.Play ();
        }

	
	
	}
}
