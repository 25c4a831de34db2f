/*
 * Plays level 11, which adds B-type ships alongside A types. Twenty-four launches are spread from
 * 4 to 48 seconds. On the first play, the scene freezes at 5 seconds to show the ship B
 * introduction. A tap dismisses it after a short slowed resume, and launch timers that were still
 * pending resume with it. Update polls PlayerPrefs flags every frame to drive the animators. When
 * ShipNum drops below 1, Head.Health sets the Stars11 rating. A later tap records the win and
 * loads scene 4.
 */
using UnityEngine;

public class Level11 : MonoBehaviour {

	public GameObject Grid;

	public GameObject ShipBlogo;
	public Animator animLogoB;
	public bool LogoB;


	//SHIPS A
	public Ships1A Ship1A;
	public Ships2A Ship2A;
	public Ships3A Ship3A;
	public Ships4A Ship4A;
	public Ships5A Ship5A;
	public Ships6A Ship6A;
	public Ships7A Ship7A;
	public Ships8A Ship8A;	
	
	public Ships1A Ship1A2;
	public Ships2A Ship2A2;
	public Ships3A Ship3A2;
	public Ships4A Ship4A2;
	public Ships5A Ship5A2;
	public Ships6A Ship6A2;
	public Ships7A Ship7A2;
	public Ships8A Ship8A2;	

	public Ships1A Ship1A3;
	public Ships2A Ship2A3;
	public Ships3A Ship3A3;
	public Ships4A Ship4A3;
	public Ships5A Ship5A3;
	public Ships6A Ship6A3;
	public Ships7A Ship7A3;
	public Ships8A Ship8A3;

	//SHIPS B
	public Ships1B Ship1B;
	public Ships2B Ship2B;
	public Ships3B Ship3B;
	public Ships4B Ship4B;
	public Ships5B Ship5B;
	public Ships6B Ship6B;
	public Ships7B Ship7B;
	public Ships8B Ship8B;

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
		
		// Victory is shared through PlayerPrefs, so it is cleared here to keep a win from another
		// level from showing.
		PlayerPrefs.SetInt("Victory", 0);

		Time.timeScale = 1f;

		TouchEnabled = false;


		
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");

		Invoke ("Countdown", 1f);

		// ShipBseen is set inside SLogoB, so this introduction appears only until it has once been
		// shown.
		if (PlayerPrefs.GetInt("ShipBseen") == 0) 
		{
			Invoke ("SLogoB", 5f);	
			
			// Touch is enabled at the same delay because the LogoB tap branch below requires
			// TouchEnabled.
			Invoke ("Touch", 5f);			
		}

		// Launch delays use scaled time. Ship2B at 4 seconds launches before a possible logo
		// freeze at 5, and later launches wait through that freeze.
		Ship2B.Invoke ("Ship2BGo", 4f);
		Ship7A.Invoke ("Ship7AGo", 7f);
		Ship4A.Invoke ("Ship4AGo", 10f);
		Ship6A.Invoke ("Ship6AGo", 10f);
		Ship3A.Invoke ("Ship3AGo", 13f);
		Ship5A.Invoke ("Ship5AGo", 13f);
		Ship8B.Invoke ("Ship8BGo", 15f);
		Ship1A.Invoke ("Ship1AGo", 18f);
		Ship2A.Invoke ("Ship2AGo", 19f);
		// From here the schedule draws on the second and third copies. A and B types are mixed,
		// sometimes in same-time pairs such as 22, 29, 38 and 48 seconds.
		Ship3A2.Invoke ("Ship3AGo", 22f);
		Ship6B.Invoke ("Ship6BGo", 22f);
		Ship4A2.Invoke ("Ship4AGo", 25f);
		Ship8A.Invoke ("Ship8AGo", 27f);
		Ship2A2.Invoke ("Ship2AGo", 29f);
		Ship6A2.Invoke ("Ship6AGo", 29f);
		Ship1B.Invoke ("Ship1BGo", 32f);
		Ship3A3.Invoke ("Ship3AGo", 35f);
		Ship7A2.Invoke ("Ship7AGo", 38f);
		Ship7B.Invoke ("Ship7BGo", 38f);
		Ship1A2.Invoke ("Ship1AGo", 41f);
		Ship5A2.Invoke ("Ship5AGo", 43f);
		Ship6A3.Invoke ("Ship6AGo", 46f);
		Ship3B.Invoke ("Ship3BGo", 48f);
		Ship4B.Invoke ("Ship4BGo", 48f);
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
		// Music starts only if the Music preference is 1. The LevelMusic check in Update can still
		// mute it later.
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

		//LOGO B
		animLogoB.SetBool("LogoB", LogoB);		

		// All three star animators get the same count, so each can decide for itself whether to
		// show.
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);

		animTap.SetBool ("TouchEnabled", TouchEnabled);
		animTap2.SetBool("TouchEnabled", TouchEnabled);	




		//GameOver Logic
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{	
			// This runs each frame while ShipNum is below 1. It blocks pause and sets Victory so
			// the win tap branch becomes active.
			Pause.btnPause.collider2D.enabled = false;	

			PlayerPrefs.SetInt("Victory", 1);										
			
			Invoke("LevelEnd", 0f);		
		}


	


		//TOUCHING BOXES
		if (Input.GetMouseButtonDown(0)) 
		{	
			
			
					
			// LEVEL WIN -----------------------------------------------------------
			
			if (PlayerPrefs.GetInt("Victory") == 1) 
			{	if(TouchEnabled)
				{	TouchEnabled = false;
				// Cancelling pending Touch timers keeps touch off through the 0.25 second fade to
				// the menu.
				CancelInvoke ("Touch");
				
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") +1); 

				if (Grid.renderer.enabled == false) {PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") +1);}

				
				// The out clips play on the fade-in animators, not on the separate fade-out
				// fields.
				animFadeIN.Play ("FadeOUT");
				animLoadIN.Play ("LoadOUT");						
				Invoke ("LevelMenu", 0.25f);
				}
			}
			//LEVEL WIN ------------END-----------------------------------------

			// LEVEL B
			if (LogoB) 
			{
				// LOGO B
				if (TouchEnabled) 
				
				{

				
				
				if (PlayerPrefs.GetInt("Sound") == 1) {Pause.audio.Play ();}
				
				LogoB = false;
				TouchEnabled = false;
				// At 0.01 scale the 0.007 second Resume delay takes about 0.7 real seconds. That
				// gives the dismiss sound and animation time before full speed returns.
				Time.timeScale = 0.01f;				
				Invoke ("Resume", 0.007f);	
				
				}	
			}
			// LEVEL B------------END-----------------------------------------


		}





	}

	/// <summary>
	/// Else-if order picks the rating: above 65 is 3 stars, above 30 and below 70 is 2, above 0 and
	/// below 35 is 1. For example, health 68 gives 3, health 32 gives 2, and 0 or less gives none.
	/// Stars11 is raised by the lower ratings and written directly for 3.
	/// </summary>
	void LevelEnd ()
	{	
		// Every rating gets this delay, and 2 or 1 stars also get an earlier Touch.
		Invoke ("Touch", 6.5f);		

		if (Head.Health > 65) 
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars11",3);

			PlayerPrefs.SetInt("3Stars11", 1);
		}
		
		else if (Head.Health > 30 &&  Head.Health < 70) 
		{
			Stars = 2;

			Invoke ("Touch", 6f);				


			if (PlayerPrefs.GetInt("Stars11") < 2) {PlayerPrefs.SetInt("Stars11", 2);}
			
		}
		
		else if (Head.Health > 0 &&  Head.Health < 35)
		{
			Stars = 1;

			Invoke ("Touch", 5.5f);	

			if (PlayerPrefs.GetInt("Stars11") < 1) {PlayerPrefs.SetInt("Stars11", 1);}
			
		}			

	}

	/// <summary>
	/// Freezing time halts every pending scaled Invoke, including the remaining ship launches,
	/// until a tap dismisses the logo.
	/// </summary>
	void SLogoB ()
	{	
		Pause.btnPause.collider2D.enabled = false;

		PlayerPrefs.SetInt("ShipBseen", 1);
		Time.timeScale = 0f;
		LogoB = true;
	}

	/// <summary>
	/// Restoring full speed lets pending launches continue. It also re-enables pause, which SLogoB
	/// had disabled.
	/// </summary>
	void Resume ()		
	{
		Time.timeScale = 1f;

		Pause.btnPause.collider2D.enabled = true;
	}

	void Touch ()
	{	TouchEnabled = true;	}
	
	void LevelMenu ()
	{	
		Application.LoadLevel(4);	
	}
	
}
