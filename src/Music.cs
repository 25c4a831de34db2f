/*
 * Starts the attached audio 0.7 seconds after Start unless a saved flag says it is already
 * playing, and every frame mutes it or sets volume 0.05 from saved preferences.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	
	public GameObject Holder;
	public AudioClip MainMusic;
	
	void Start ()
	{
		Invoke("MusicPlay", 0.7f);
	}
	
	void Update ()
	{
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			audio.mute = false;
			audio.volume = 0.05f;
		}
		else
		{
			audio.mute = true;
			audio.volume = 0.0f;
		}
		
		
		// MenuMusic at 0 overrides the Music check above.
		if (PlayerPrefs.GetInt("MenuMusic") == 0)
		{
			audio.mute = true;
			audio.volume = 0.0f;
		}
		else if (PlayerPrefs.GetInt("Music") == 1)
		{
			
			audio.mute = false;
			audio.volume = 0.05f;
			
		}
	}
	
	public void MusicPlay () 
	{
		
		if (PlayerPrefs.GetInt("MusicPlaying") == 0)
		{
			PlayerPrefs.SetInt("MenuMusic", 1);
			PlayerPrefs.SetInt("MusicPlaying", 1);
			audio.Play();
		}
		
		
		
	}
}
