/*
 * Plays level 1. The scene fades in and is frozen under a zone logo until the first tap. A
 * countdown runs, then three ships launch on timers. When the ShipNum preference falls below 1,
 * Head.Health is rated as one to three stars. PlayerPrefs carry shared state: Victory, Sound,
 * Music, Grid and the star records. Update polls them every frame to feed the animators. Taps
 * dismiss logos by running time at 0.01 scale briefly. After a win, once touch is re-enabled, a
 * tap records the win and loads scene 4.
 */
using UnityEngine;

public class Level1 : MonoBehaviour {

	public GameObject Grid;

	public GameObject ShipAlogo;
	public Animator animLogoA;
	public bool LogoA;

	public Animator animZoneLogo;
	public bool ZoneLogo;
	

	//SHIPS A
	public Ships1A Ship1A;
	public Ships2A Ship2A;
	public Ships3A Ship3A;
	public Ships4A Ship4A;
	public Ships5A Ship5A;
	public Ships6A Ship6A;
	public Ships7A Ship7A;
	public Ships8A Ship8A;

	public Head Head;

	public Counter Counter;
	
	public Pause Pause;
	
	public Animator animFadeIN;

	public Animator animFadeOUT;	

	public Animator animLoadIN;
	
	public Animator animLoadOUT;

	public Animator anim3;
	public Animator anim2;
	public Animator anim1;

	public Animator anim3Fly;
	public Animator anim2Fly;
	public Animator anim1Fly;
	
	public Animator animSmash;	

	public Animator animVictory;

	public bool Victory;

	public bool TouchEnabled;

	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;

	public Animator animTap;
	public Animator animTap2;
	
	public int Stars;

	void Start () 
	{
		ZoneLogo = true;
		// The near-zero delay runs KPlogo just after Start. Because later Invoke timers use scaled
		// time, countdown and ship launches then stand still until a tap on the zone logo resumes
		// time.
		Invoke ("KPlogo", 0.0000001f);

		// Victory lives in PlayerPrefs, so a value left from another level must be cleared, or the
		// victory animator and the win tap branch would be active from the start.
		PlayerPrefs.SetInt("Victory", 0);

		TouchEnabled = false;

		
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");

		Invoke ("Countdown", 1f);

		// The ship A introduction appears only until SLogoA sets ShipAseen. It and touch are both
		// enabled at 7 seconds.
		if (PlayerPrefs.GetInt("ShipAseen") == 0) 
		{
			Invoke ("SLogoA", 7f);	

			Invoke ("Touch", 7f);			
		}

		// These timers run on the ship objects themselves, counted in scaled time from level
		// start.
		Ship6A.Invoke ("Ship6AGo", 4f);
		Ship2A.Invoke ("Ship2AGo", 10f);
		Ship4A.Invoke ("Ship4AGo", 16f);
	}


	
	void Countdown ()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");

		animSmash.Play ("Smash");

		Invoke("Fly", 2.5f);				
	}
	
	void Fly ()
	{	
		if (PlayerPrefs.GetInt("Music") == 1) {audio.Play ();}
		
		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
	}		

	// Update is called once per frame
	void Update () 
	{	
		// MUSIC
		if (PlayerPrefs.GetInt("LevelMusic") == 0) {audio.mute = true;}else{audio.mute = false;}



		//GRID
		if (PlayerPrefs.GetInt("Grid") == 1) {Grid.renderer.enabled = true;}else{Grid.renderer.enabled = false;}

		//VICTORY
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

		//LOGO A
		animLogoA.SetBool("LogoA", LogoA);	

		//ZONE LOGO
		animZoneLogo.SetBool("ZoneLogo", ZoneLogo);
		

		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);

		animTap.SetBool ("TouchEnabled", TouchEnabled);
		animTap2.SetBool("TouchEnabled", TouchEnabled);	




		//GameOver Logic
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{	
			// This check repeats every frame while ShipNum stays below 1. Disabling the pause
			// button keeps the result screen from being paused.
			Pause.btnPause.collider2D.enabled = false;	

			PlayerPrefs.SetInt("Victory", 1);										
			
			Invoke("LevelEnd", 0f);		
		}


	


		//TOUCHING BOXES
		if (Input.GetMouseButtonDown(0)) 
		{	
			
			// ZONE LOGO------------------------------------------------------------
			if (ZoneLogo) 
			{				
				if (PlayerPrefs.GetInt("Sound") == 1) {Pause.audio.Play ();}	
				
				ZoneLogo = false;

				// At 0.01 scale the 0.007 second delay lasts about 0.7 real seconds. Resume then
				// restores normal time and the pause button.
				Time.timeScale = 0.01f;				
				Invoke ("Resume", 0.007f);

			}
			//ZONE LOGO ---------END----------------------------------------------
			
			// LEVEL WIN -----------------------------------------------------------
			
			if (PlayerPrefs.GetInt("Victory") == 1) 
			{	if(TouchEnabled)
				{	TouchEnabled = false;
				// Cancelling pending Touch calls from LevelEnd keeps touch off during the 0.25
				// second fade before the scene loads.
				CancelInvoke ("Touch");
				
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") +1); 

				// GridCount counts only wins made with the grid hidden.
				if (Grid.renderer.enabled == false) {PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") +1);}

				
				// The fade-in animators play the out clips here, while the separate fade-out
				// animators are left idle.
				animFadeIN.Play ("FadeOUT");
				animLoadIN.Play ("LoadOUT");						
				Invoke ("LevelMenu", 0.25f);
				}
			}
			//LEVEL WIN ------------END-----------------------------------------

			// LEVEL A
			if (LogoA) 
			{
				if (PlayerPrefs.GetInt("Sound") == 1) {Pause.audio.Play ();}
				
				LogoA = false;
				TouchEnabled = false;
				Time.timeScale = 0.01f;				
				Invoke ("Resume", 0.007f);					
			}
			// LEVEL A------------END-----------------------------------------


		}





	}

	/// <summary>
	/// Health is mapped to stars by else-if order: above 65 gives 3, then above 30 and below 70
	/// gives 2, then above 0 and below 35 gives 1. For example, health 33 gives 2 stars, and 0 or
	/// less gives none. A 3-star result always writes the record, while lower results only raise
	/// it. Lower ratings add an earlier Touch at 6 or 5.5 seconds, matching shorter star
	/// animations.
	/// </summary>
	void LevelEnd ()
	{	
		Invoke ("Touch", 6.5f);		

		if (Head.Health > 65) 
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars1",3);

			PlayerPrefs.SetInt("3Stars1", 1);
		}
		
		else if (Head.Health > 30 &&  Head.Health < 70) 
		{
			Stars = 2;

			Invoke ("Touch", 6f);	
				


			if (PlayerPrefs.GetInt("Stars1") < 2) {PlayerPrefs.SetInt("Stars1", 2);}
			
		}
		
		else if (Head.Health > 0 &&  Head.Health < 35)
		{
			Stars = 1;

			Invoke ("Touch", 5.5f);	

			if (PlayerPrefs.GetInt("Stars1") < 1) {PlayerPrefs.SetInt("Stars1", 1);}
			
		}			

	}

	/// <summary>
	/// Time freezes for the zone logo, and pause is blocked until Resume runs.
	/// </summary>
	void KPlogo ()
	{ 
		Time.timeScale = 0f;
		Pause.btnPause.collider2D.enabled = false;	
	}

	void SLogoA ()
	{	
		// Pause stays disabled so the pause button cannot restart time while the logo is showing.
		Pause.btnPause.collider2D.enabled = false;

		PlayerPrefs.SetInt("ShipAseen", 1);
		// Freezing time also halts ship launch timers that are still pending.
		Time.timeScale = 0f;
		LogoA = true;
	}

	void Resume ()		
	{
		Time.timeScale = 1f;

		Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// LevelEnd schedules this to allow the win tap once the star animation has had time to play.
	/// </summary>
	void Touch ()
	{	TouchEnabled = true;	}
	
	void LevelMenu ()
	{	
		Application.LoadLevel(4);	
	}
	
}
