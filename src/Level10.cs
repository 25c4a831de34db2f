/*
 * Plays level 10. There is no intro logo, and twenty-two ships of the eight A types launch on a
 * fixed timeline. The shared PlayerPrefs flags are polled every frame to drive the music mute, the
 * grid, the victory and star animators, and the tap prompt. When ShipNum drops below 1,
 * Head.Health sets the Stars10 rating. A tap after touch is re-enabled records the win and loads
 * scene 4.
 */
using UnityEngine;

public class Level10 : MonoBehaviour {

	public GameObject Grid;	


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
	
	public int Stars;

	void Start () 
	{
		
		PlayerPrefs.SetInt("Victory", 0);

		// Normal time is restored in case a previous scene left it frozen. With no logo pause
		// here, the schedule below runs straight from level start.
		Time.timeScale = 1f;

		TouchEnabled = false;


		
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");

		Invoke ("Countdown", 1f);

		// First wave, 4 to 16 seconds: one ship of each of the eight types, mostly launched in
		// pairs.
		Ship8A.Invoke ("Ship8AGo", 4f);
		Ship5A.Invoke ("Ship5AGo", 4f);
		
		
		Ship2A.Invoke ("Ship2AGo", 7f);
		Ship3A.Invoke ("Ship3AGo", 7f);
		
		
		Ship7A.Invoke ("Ship7AGo", 10f);


		Ship1A.Invoke ("Ship1AGo", 12f);
		Ship4A.Invoke ("Ship4AGo", 14f);
		Ship6A.Invoke ("Ship6AGo", 16f);
		
		
		
		// Second wave, 18 to 29 seconds: six ships using the second copies, with timers spaced two
		// to four seconds apart.
		Ship5A2.Invoke ("Ship5AGo", 18f);
		
		
		Ship4A2.Invoke ("Ship4AGo", 22f);
		Ship8A2.Invoke ("Ship8AGo", 22f);
		
		
		Ship3A2.Invoke ("Ship3AGo", 25f);
		
		
		Ship7A2.Invoke ("Ship7AGo", 27f);
		
		
		Ship1A2.Invoke ("Ship1AGo", 29f);

		
		
		// Closing burst: eight ships, one per type, launched together at 35 seconds.
		Ship1A3.Invoke ("Ship1AGo", 35f);
		Ship2A2.Invoke ("Ship2AGo", 35f);
		Ship3A3.Invoke ("Ship3AGo", 35f);
		Ship4A3.Invoke ("Ship4AGo", 35f);
		Ship5A3.Invoke ("Ship5AGo", 35f);
		Ship6A2.Invoke ("Ship6AGo", 35f);
		Ship7A3.Invoke ("Ship7AGo", 35f);
		Ship8A3.Invoke ("Ship8AGo", 35f);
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
		// Starting music after the 2.5 second countdown delay lines it up with the numbers flying
		// away.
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

		

		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);

		animTap.SetBool ("TouchEnabled", TouchEnabled);

		


		//GameOver Logic
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{	
			// While ShipNum stays below 1 this runs every frame. It locks pause and marks victory
			// for the animator and the tap branch.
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
				// Cancelling keeps LevelEnd's pending Touch timers from re-enabling touch during
				// the fade.
				CancelInvoke ("Touch");
				
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") +1); 

				// A win is added to GridCount only when the grid renderer was off for this frame.
				if (Grid.renderer.enabled == false) {PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") +1);}

				
				animFadeIN.Play ("FadeOUT");
				animLoadIN.Play ("LoadOUT");						
				Invoke ("LevelMenu", 0.25f);
				}
			}
			//LEVEL WIN ------------END-----------------------------------------


		}





	}

	/// <summary>
	/// Stars are chosen by else-if order: above 65 is 3, then above 30 and below 70 is 2, then
	/// above 0 and below 35 is 1. For example, health 40 gives 2, and 0 or less gives none. Only a
	/// 3-star result writes unconditionally, while lower ratings raise Stars10 without lowering it.
	/// </summary>
	void LevelEnd ()
	{	
		// This base delay waits out the star animation. Lower ratings add a shorter one below.
		Invoke ("Touch", 6.5f);		

		if (Head.Health > 65) 
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars10",3);

			PlayerPrefs.SetInt("3Stars10", 1);
		}
		
		else if (Head.Health > 30 &&  Head.Health < 70) 
		{
			Stars = 2;

			Invoke ("Touch", 6f);	
				


			if (PlayerPrefs.GetInt("Stars10") < 2) {PlayerPrefs.SetInt("Stars10", 2);}
			
		}
		
		else if (Head.Health > 0 &&  Head.Health < 35)
		{
			Stars = 1;

			Invoke ("Touch", 5.5f);	

			if (PlayerPrefs.GetInt("Stars10") < 1) {PlayerPrefs.SetInt("Stars10", 1);}
			
		}			

	}

	void Touch ()
	{	TouchEnabled = true;	}
	
	/// <summary>
	/// Both win paths end here, loading scene index 4.
	/// </summary>
	void LevelMenu ()
	{	
		Application.LoadLevel(4);	
	}
	
}
