/*
 * Runs one timed wave level. Start takes the second AudioSource as the rumble, plays the intro
 * animations and queues each ship's launch method on its component at fixed delays from 4 s to 118
 * s. Update polls PlayerPrefs each frame for mute and grid state, and pushes victory, star and tap
 * state into animators. When the stored ShipNum count is below 1 with Head.Health above 0, it
 * marks the win and schedules LevelEnd. LevelEnd grades stars and later enables the tap that
 * records counters and loads scene 4.
 */
using UnityEngine;

public class Level49 : MonoBehaviour {

	public GameObject Grid;
	public AudioSource Rumble;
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
	public Ships1B Ship1B;
	public Ships2B Ship2B;
	public Ships3B Ship3B;
	public Ships4B Ship4B;
	public Ships5B Ship5B;
	public Ships6B Ship6B;
	public Ships7B Ship7B;
	public Ships8B Ship8B;
	public Ships1B Ship1B2;
	public Ships2B Ship2B2;
	public Ships3B Ship3B2;
	public Ships4B Ship4B2;
	public Ships5B Ship5B2;
	public Ships6B Ship6B2;
	public Ships7B Ship7B2;
	public Ships8B Ship8B2;
	public Ships1B Ship1B3;
	public Ships2B Ship2B3;
	public Ships3B Ship3B3;
	public Ships4B Ship4B3;
	public Ships5B Ship5B3;
	public Ships6B Ship6B3;
	public Ships7B Ship7B3;
	public Ships8B Ship8B3;
	public Ships1C Ship1C;
	public Ships2C Ship2C;
	public Ships3C Ship3C;
	public Ships4C Ship4C;
	public Ships5C Ship5C;
	public Ships6C Ship6C;
	public Ships7C Ship7C;
	public Ships8C Ship8C;
	public Ships1C Ship1C2;
	public Ships2C Ship2C2;
	public Ships3C Ship3C2;
	public Ships4C Ship4C2;
	public Ships5C Ship5C2;
	public Ships6C Ship6C2;
	public Ships7C Ship7C2;
	public Ships8C Ship8C2;
	public Ships1C Ship1C3;
	public Ships2C Ship2C3;
	public Ships3C Ship3C3;
	public Ships4C Ship4C3;
	public Ships5C Ship5C3;
	public Ships6C Ship6C3;
	public Ships7C Ship7C3;
	public Ships8C Ship8C3;
	public Ships1D Ship1D;
	public Ships2D Ship2D;
	public Ships3D Ship3D;
	public Ships4D Ship4D;
	public Ships5D Ship5D;
	public Ships6D Ship6D;
	public Ships7D Ship7D;
	public Ships8D Ship8D;
	public Ships1D Ship1D2;
	public Ships2D Ship2D2;
	public Ships3D Ship3D2;
	public Ships4D Ship4D2;
	public Ships5D Ship5D2;
	public Ships6D Ship6D2;
	public Ships7D Ship7D2;
	public Ships8D Ship8D2;
	public Ships1D Ship1D3;
	public Ships2D Ship2D3;
	public Ships3D Ship3D3;
	public Ships4D Ship4D3;
	public Ships5D Ship5D3;
	public Ships6D Ship6D3;
	public Ships7D Ship7D3;
	public Ships8D Ship8D3;
	public Ships1E Ship1E;
	public Ships2E Ship2E;
	public Ships3E Ship3E;
	public Ships4E Ship4E;
	public Ships5E Ship5E;
	public Ships6E Ship6E;
	public Ships7E Ship7E;
	public Ships8E Ship8E;
	public Ships1E Ship1E2;
	public Ships2E Ship2E2;
	public Ships3E Ship3E2;
	public Ships4E Ship4E2;
	public Ships5E Ship5E2;
	public Ships6E Ship6E2;
	public Ships7E Ship7E2;
	public Ships8E Ship8E2;
	public Ships1E Ship1E3;
	public Ships2E Ship2E3;
	public Ships3E Ship3E3;
	public Ships4E Ship4E3;
	public Ships5E Ship5E3;
	public Ships6E Ship6E3;
	public Ships7E Ship7E3;
	public Ships8E Ship8E3;
	
	public Head Head;
	public Counter Counter;
	public Pause Pause;
	
	public Animator animFadeIN;
	public Animator animFadeOUT;
	public Animator animLoadIN;
	public Animator animLoadOUT;
	public Animator anim3, anim2, anim1, anim3Fly, anim2Fly, anim1Fly, animSmash;
	public Animator animVictory;
	/// <summary>
	/// Not read or written by any method shown here.
	/// </summary>
	public bool Victory;
	/// <summary>
	/// Set by Touch after LevelEnd's delay; the tap handler clears it so one tap leads to the menu.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	/// <summary>
	/// Grade from 1 to 3 chosen by LevelEnd and copied to the three star animators each frame.
	/// </summary>
	public int Stars;
	
	void Start()
	{
		AudioSource[] Sounds = GetComponents<AudioSource>();
		// Takes the second AudioSource on this object, so at least two must be attached or the
		// index throws.
		Rumble = Sounds[1];
		
		// Rumbling is first called 15 s in and then every 18 s, and checks the Sound preference
		// each time.
		InvokeRepeating ("Rumbling", 15, 18);
		
		// Clears any Victory value stored by an earlier win, because Update feeds it to
		// animVictory and the tap check reads it.
		PlayerPrefs.SetInt ("Victory", 0);
		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		// Countdown fires at 1 s, and Fly follows 2.5 s later.
		Invoke("Countdown", 1f);

		// Each call runs the named launch method on that ship component after the given seconds in
		// scaled time, so launches pause while timeScale is 0. Different instances of one class
		// reuse a method name at separate times, e.g. Ship6E3 at 4 s and Ship6E at 78 s.
		Ship6E3.Invoke ("Ship6EGo", 4f);
		Ship7E3.Invoke ("Ship7EGo", 4f);

		Ship2A3.Invoke ("Ship2AGo", 8f);
		Ship3A3.Invoke ("Ship3AGo", 8f);

		// A single ship launches at 12 s, between the paired launches at 8 s and 14 s.
		Ship1D3.Invoke ("Ship1DGo", 12f);

		Ship4B.Invoke ("Ship4BGo", 14f);
		Ship8B.Invoke ("Ship8BGo", 14f);

		Ship2E3.Invoke ("Ship2EGo", 18f);
		Ship3E3.Invoke ("Ship3EGo", 18f);

		Ship6A3.Invoke ("Ship6AGo", 22f);
		Ship7A3.Invoke ("Ship7AGo", 22f);

		Ship4D.Invoke ("Ship4DGo", 26f);
		Ship8D.Invoke ("Ship8DGo", 26f);

		Ship1C.Invoke ("Ship1CGo", 28f);
		Ship5C.Invoke ("Ship5CGo", 28f);

		Ship1E.Invoke ("Ship1EGo", 32f);
		Ship8E.Invoke ("Ship8EGo", 32f);

		Ship2B.Invoke ("Ship2BGo", 37f);
		Ship5B.Invoke ("Ship5BGo", 37f);
		Ship4B2.Invoke ("Ship4BGo", 37f);
		Ship7B.Invoke ("Ship7BGo", 37f);

		Ship3A.Invoke ("Ship3AGo", 40f);
		Ship6A.Invoke ("Ship6AGo", 40f);

		Ship2D.Invoke ("Ship2DGo", 43f);
		Ship4D2.Invoke ("Ship4DGo", 43f);
		Ship5D.Invoke ("Ship5DGo", 43f);
		Ship7D.Invoke ("Ship7DGo", 43f);

		Ship2C.Invoke ("Ship2CGo", 46f);
		Ship3C.Invoke ("Ship3CGo", 46f);
		Ship6C.Invoke ("Ship6CGo", 46f);
		Ship7C.Invoke ("Ship7CGo", 46f);

		Ship4A.Invoke ("Ship4AGo", 48f);
		Ship8A.Invoke ("Ship8AGo", 48f);

		Ship1D2.Invoke ("Ship1DGo", 50f);
		Ship5D2.Invoke ("Ship5DGo", 50f);

		Ship4E.Invoke ("Ship4EGo", 53f);
		Ship5E.Invoke ("Ship5EGo", 53f);

		Ship3B.Invoke ("Ship3BGo", 58f);
		Ship8B2.Invoke ("Ship8BGo", 58f);
		Ship1B.Invoke ("Ship1BGo", 58f);
		Ship6B.Invoke ("Ship6BGo", 58f);

		Ship2A.Invoke ("Ship2AGo", 61f);
		Ship7A.Invoke ("Ship7AGo", 61f);

		Ship1D.Invoke ("Ship1DGo", 64f);
		Ship3D.Invoke ("Ship3DGo", 64f);
		Ship6D.Invoke ("Ship6DGo", 64f);
		Ship8D2.Invoke ("Ship8DGo", 64f);

		Ship4C.Invoke ("Ship4CGo", 67f);
		Ship8C.Invoke ("Ship8CGo", 67f);

		Ship1A.Invoke ("Ship1AGo", 70f);
		Ship5A.Invoke ("Ship5AGo", 70f);

		Ship2B2.Invoke ("Ship2BGo", 73f);
		Ship3B2.Invoke ("Ship3BGo", 73f);
		Ship6B2.Invoke ("Ship6BGo", 73f);
		Ship7B2.Invoke ("Ship7BGo", 73f);

		Ship2E.Invoke ("Ship2EGo", 78f);
		Ship3E.Invoke ("Ship3EGo", 78f);
		Ship6E.Invoke ("Ship6EGo", 78f);
		Ship7E.Invoke ("Ship7EGo", 78f);

		Ship4A2.Invoke ("Ship4AGo", 84f);
		Ship8A2.Invoke ("Ship8AGo", 84f);

		Ship1B2.Invoke ("Ship1BGo", 86f);
		Ship5B2.Invoke ("Ship5BGo", 86f);

		Ship1C2.Invoke ("Ship1CGo", 90f);
		Ship4C2.Invoke ("Ship4CGo", 90f);
		Ship5C2.Invoke ("Ship5CGo", 90f);
		Ship8C2.Invoke ("Ship8CGo", 90f);

		Ship2D2.Invoke ("Ship2DGo", 94f);
		Ship3D2.Invoke ("Ship3DGo", 94f);
		Ship6D2.Invoke ("Ship6DGo", 94f);
		Ship7D2.Invoke ("Ship7DGo", 94f);

		// These launches are staggered in pairs at 96, 99, 102 and 105 s rather than all at once.
		Ship1E2.Invoke ("Ship1EGo", 96f);
		Ship2E2.Invoke ("Ship2EGo", 99f);
		Ship3E2.Invoke ("Ship3EGo", 99f);
		Ship5E2.Invoke ("Ship5EGo", 96f);
	    Ship6E2.Invoke ("Ship6EGo", 102f);
		Ship7E2.Invoke ("Ship7EGo", 102f);
		Ship4E2.Invoke ("Ship4EGo", 105f);
		Ship8E2.Invoke ("Ship8EGo", 105f);

		Ship2C2.Invoke ("Ship2CGo", 111f);
		Ship3C2.Invoke ("Ship3CGo", 111f);
		Ship6C2.Invoke ("Ship6CGo", 111f);
		Ship7C2.Invoke ("Ship7CGo", 111f);

		Ship1A2.Invoke ("Ship1AGo", 114f);
		Ship5A2.Invoke ("Ship5AGo", 114f);

		// The final four launches come at 118 s. Ending still depends on ShipNum in Update, not on
		// this schedule finishing.
		Ship2A2.Invoke ("Ship2AGo", 118f);
		Ship3A2.Invoke ("Ship3AGo", 118f);
		Ship6A2.Invoke ("Ship6AGo", 118f);
		Ship7A2.Invoke ("Ship7AGo", 118f);

	}
	
	void Countdown()
	{
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");
		
		// Fly is called 2.5 s after the number animations are played.
		Invoke ("Fly", 2.5f);
	}
	
	void Fly()
	{
		// The music track starts only when Music is 1, and LevelMusic in Update can still mute it.
		if (PlayerPrefs.GetInt ("Music") == 1) {
						audio.Play ();
				}
		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
		
	}
	
	void Update () 
	{
		// Read every frame, so changing LevelMusic mutes or unmutes the track and the rumble right
		// away.
		if (PlayerPrefs.GetInt ("LevelMusic") == 0) 
		{
			audio.mute = true;
			Rumble.mute = true;
		}
		else
		{
			audio.mute = false;
			Rumble.mute = false;
		}
		
		// The renderer follows the Grid preference. Its state when the win tap happens decides
		// whether GridCount rises.
		if (PlayerPrefs.GetInt ("Grid") == 1) 
		{
			Grid.renderer.enabled = true;
		}
		else
		{
			Grid.renderer.enabled = false;
		}
		
		// Victory comes from the preference, not the field, and all animator parameters are
		// rewritten every frame from current state.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		

		
		// On every frame where ShipNum is below 1 and Head.Health is above 0, this turns off the
		// pause button's 2D collider, sets the Victory preference and schedules LevelEnd at 0 s.
		if (PlayerPrefs.GetInt ("ShipNum") < 1 && Head.Health >0) 
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke ("LevelEnd", 0f);
		}
		
		// Needs a mouse-down after a win once Touch has run. CancelInvoke clears pending Touch
		// calls so TouchEnabled stays false until the scene changes.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true) 
		{
			TouchEnabled = false;
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount")+1);
			// GridCount is counted only when the grid is hidden at the winning tap.
			if (!Grid.renderer.enabled)
			{
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount")+1);
			}

			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");
			// LevelMenu runs 0.25 s later so the fade-out and load-out animations can start first.
			Invoke ("LevelMenu", 0.25f);
			
		}
		
		
		
		
	}
	
	void LevelEnd()
	{
		// The tap is enabled 6.5 s after this call, or sooner from the 6 s or 5.5 s calls the
		// lower-grade branches add.
		Invoke ("Touch", 6.5f);
		

		
		// Checks run in order. Health 80 gives 3 stars, 65 falls to the second branch for 2, and
		// 30 reaches the third for 1. Values at or below 0 award nothing, but Update calls this
		// only with Health above 0.
		if (Head.Health > 65) 
		{
			Stars = 3;
			// Three stars overwrite the stored best and set the 3Stars49 flag to 1.
			PlayerPrefs.SetInt ("Stars49", 3);
			
			PlayerPrefs.SetInt ("3Stars49", 1);	
		} 
		
		else if (Head.Health > 30 && Head.Health < 70) 
		{
			Stars = 2;
			Invoke ("Touch", 6); 
			
			// The stored best only rises, so an earlier 3-star result is not lowered.
			if(PlayerPrefs.GetInt("Stars49") < 2)
			{
				PlayerPrefs.SetInt ("Stars49", 2);
			}
		} 
		
		else if (Head.Health > 0 && Head.Health < 35) 
		{
			Stars = 1;
			Invoke ("Touch", 5.5f); 
			
			if(PlayerPrefs.GetInt("Stars49") < 1)
			{
				PlayerPrefs.SetInt ("Stars49", 1);
			}
		}
		
		
	}
	
	void Rumbling()
	{
		// Rumble plays only when Sound is 1, and LevelMusic separately controls its mute in
		// Update.
		if (PlayerPrefs.GetInt ("Sound") == 1) 
		{
			Rumble.Play();		
		}
	}
	
	void MMlogo()
	{
		// Stops game time and pause-button clicks together; Resume restores both, and pending
		// invokes wait meanwhile.
		Time.timeScale = 0f;
		Pause.btnPause.collider2D.enabled = false;
		
	}
	
	void SLogoE()
	{
		Pause.btnPause.collider2D.enabled = false;
		// Saves ShipEseen as 1, then stops time like MMlogo.
		PlayerPrefs.SetInt ("ShipEseen", 1);
		
		Time.timeScale = 0f;
		
		
		
	}
	
	void Resume()
	{
		// Undoes MMlogo and SLogoE by setting timeScale back to 1 and re-enabling the pause button
		// collider.
		Time.timeScale = 1f;
		Pause.btnPause.collider2D.enabled = true;
		
	}
	
	void Touch()
	{
		TouchEnabled = true;
	}
	
	
	
	void LevelMenu()
	{
		
		// Loads the scene at build index 4.
		Application.LoadLevel (4);
	}
	

}
