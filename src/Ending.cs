/*
 * Runs the ending screen on a fixed timeline. It fades in, plays two fanfare sounds, starts music
 * and returns to scene 4 at 23.5 seconds after a 0.25 second fade-out. Each accepted tap raises
 * EndCount, which drives the logo animator. A three-second cooldown follows each tap.
 */
using UnityEngine;

public class Ending : MonoBehaviour {

	
	public GameObject Box;	
	
	public GameObject Loading;	
	
	public Animator animEndLogo;
	
	public Animator animFadeIN;

	public Animator animFadeOUT;	

	public Animator animLoadIN;
	
	public Animator animLoadOUT;	
	
	public bool TouchEnabled;
	
	public int EndCount;

	public bool Clicked;			
	
	public Music Music;
	
	public AudioSource TaDa;
	
	public AudioSource Cheer;	

	void Start () {

		AudioSource[] _aSource = GetComponents<AudioSource>();	
		// Reading indices 1 and 2 needs at least three AudioSource components on this object.
		TaDa = _aSource[1];	
		Cheer = _aSource[2];

		PlayerPrefs.SetInt("EndingViewed", 1);		

		// Invoke timers run on scaled time, so a scale left at 0 by an earlier scene would stall
		// every timer below.
		Time.timeScale = 1f;
		 
		EndCount = 1;

		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");

		Invoke ("SoundPlay", 0.75f);	
		Invoke ("MusicPlay", 4f);
		Invoke ("TouchEnable", 5f);
		Invoke ("MainMenu", 23.5f);	
	}
	
	void Update () 
	{

		animEndLogo.SetInteger("EndCount", EndCount);

		//TOUCHING BOXES
		if (Input.GetMouseButtonDown(0)) 
		{	
			if(TouchEnabled)
			{			

			TouchEnabled = false;
			EndCount ++;
			
			Invoke ("TouchEnable", 3f);		

			}
		}
		
	}
	
	void MainMenu ()
	{
		Invoke ("MainMenu2", 0.25f);
		animFadeOUT.Play ("FadeOUT");
		animLoadOUT.Play ("LoadOUT");
	}
	
	void MainMenu2 ()
	{		
		Application.LoadLevel(4);	
	}
	
	void MusicPlay ()
	{	if (PlayerPrefs.GetInt("Music") == 1) {audio.Play ();}
	}
	
	void SoundPlay ()
	{	if (PlayerPrefs.GetInt("Sound") == 1) {TaDa.Play(); Cheer.Play();}
	}		

	void TouchEnable ()
	{	TouchEnabled = true;	}
	
	void TouchDisable ()
	{	TouchEnabled = false;	}

	
	
}
