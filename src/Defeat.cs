/*
 * Each frame it checks the shared Pause state. Once that reports defeat, it plays the first
 * AudioSource one second later, if sound is on.
 */
using UnityEngine;

public class Defeat : MonoBehaviour {

	public AudioSource DefeatSound;

	public Pause Pause;

	public bool Dead;	
	
	void Start () {

		Dead = false;

		AudioSource[] _aSource = GetComponents<AudioSource>();	
		DefeatSound = _aSource[0];
	}
	
	void Update () 
	{
		if (Pause.Defeat == true && Dead == false)

		{
			// Latching Dead means the sound is scheduled once.
			Dead = true;

			Invoke ("Audio", 1f);
		}
	
	}	

	void Audio ()
	{
		if (PlayerPrefs.GetInt("Sound") == 1) {DefeatSound.Play();}
	}

}
