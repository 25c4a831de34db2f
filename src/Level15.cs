/*
 * Controls one level's timeline and outcome. Start clears Victory, fades the scene in, and
 * schedules the countdown and all launches through Invoke. Update reapplies audio mute and grid
 * visibility from the preferences, feeds the animators, and when ShipNum drops below 1 it disables
 * pausing and triggers LevelEnd. LevelEnd converts Head.Health into Stars, raises the saved
 * Stars15 best and arms Touch. After that, one tap updates WinCount and GridCount and leaves for
 * scene 4.
 */
using UnityEngine;

public class Level15 : MonoBehaviour
{
	public GameObject Grid;
	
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

	/// <summary>
	/// Stays 0 until LevelEnd sets it, and is pushed to all three star animators each frame.
	/// </summary>
	public int Stars;
	
	void Start()
	{
		PlayerPrefs.SetInt("Victory", 0);
		Time.timeScale = 1;
		// Tapping stays off until LevelEnd's Touch timer fires.
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		Invoke("Countdown", 1f);
		
		// Waves: four A ships at 4 s and four B ships at 7 s, then single ships from 10 s to 24 s.
		// All eight A2 ships follow between 26 s and 29 s, and all eight B2 ships leave together
		// at 38 s.
		Ship1A.Invoke("Ship1AGo", 4f);
		Ship3A.Invoke("Ship3AGo", 4f);
		Ship6A.Invoke("Ship6AGo", 4f);
		Ship8A.Invoke("Ship8AGo", 4f);
		
		Ship2B.Invoke("Ship2BGo", 7f);
		Ship4B.Invoke("Ship4BGo", 7f);
		Ship5B.Invoke("Ship5BGo", 7f);
		Ship7B.Invoke("Ship7BGo", 7f);
		
		Ship2A.Invoke("Ship2AGo", 10f);
		
		Ship6B.Invoke("Ship6BGo", 12f);
		
		Ship5A.Invoke("Ship5AGo", 13f);
		
		Ship3B.Invoke("Ship3BGo", 16f);
		
		Ship7A.Invoke("Ship7AGo", 18f);
		
		Ship1B.Invoke("Ship1BGo", 20f);
		
		Ship4A.Invoke("Ship4AGo", 22f);
		
		Ship8B.Invoke("Ship8BGo", 24f);
		
		Ship2A2.Invoke("Ship2AGo", 26f);
		Ship3A2.Invoke("Ship3AGo", 27f);
		Ship5A2.Invoke("Ship5AGo", 27f);
		Ship8A2.Invoke("Ship8AGo", 28f);
		Ship7A2.Invoke("Ship7AGo", 28f);
		Ship1A2.Invoke("Ship1AGo", 29f);
		Ship6A2.Invoke("Ship6AGo", 29f);
		Ship4A2.Invoke("Ship4AGo", 29f);
		
		Ship1B2.Invoke("Ship1BGo", 38f);
		Ship2B2.Invoke("Ship2BGo", 38f);
		Ship3B2.Invoke("Ship3BGo", 38f);
		Ship4B2.Invoke("Ship4BGo", 38f);
		Ship5B2.Invoke("Ship5BGo", 38f);
		Ship6B2.Invoke("Ship6BGo", 38f);
		Ship7B2.Invoke("Ship7BGo", 38f);
		Ship8B2.Invoke("Ship8BGo", 38f);
	}
	
	void Countdown()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		
		Invoke("Fly", 2.5f);
	}
	
	void Fly()
	{
		// Playback starts only when Music is 1; LevelMusic separately mutes it each frame.
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			audio.Play();
		}
		
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update()
	{
		if(PlayerPrefs.GetInt("LevelMusic") == 0)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
		
		if(PlayerPrefs.GetInt("Grid") == 1)
		{
			// Toggling the renderer only hides the grid; the object itself stays active.
			Grid.renderer.enabled = true;
		}
		else
		{
			Grid.renderer.enabled = false;
		}
		
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);	
		
		if(PlayerPrefs.GetInt("ShipNum") < 1 && PlayerPrefs.GetInt("Victory") == 0)
		{
			 // Stops the pause button taking clicks once the level is won.
			 Pause.btnPause.collider2D.enabled = false;
			
			PlayerPrefs.SetInt("Victory", 1);
			
			Invoke("LevelEnd", 0f);
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			if(PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
			{
				TouchEnabled = false;
				// Cancels every pending Touch, including the extra ones LevelEnd queued.
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				if(Grid.renderer.enabled == false)
				{
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				
				// The 0.25 s delay gives FadeOUT and LoadOUT time to start before the scene is
				// replaced.
				Invoke("LevelMenu", 0.25f);
			}
		}
	}
	
	void LevelEnd()
	{
		Invoke("Touch", 6.5f);
		
		// The else-if order resolves the overlapping ranges: above 65 gives 3, above 30 up to 65
		// gives 2, and above 0 up to 30 gives 1. For example, health 65 fails the first test but
		// passes 30 < 65 < 70, so it earns 2 stars.
		if(Head.Health > 65)
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars15", 3);
			// Set only on a 3-star finish and never cleared here.
			PlayerPrefs.SetInt("3Stars15", 1);
		}
		else if(Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6f);
			if(PlayerPrefs.GetInt("Stars15") < 2)
			{
				PlayerPrefs.SetInt("Stars15", 2);
			}
		}
		else if(Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch", 5.5f);
			// A stored 2 or 3 is kept.
			if(PlayerPrefs.GetInt("Stars15") < 1)
			{
				PlayerPrefs.SetInt("Stars15", 1);
			}
		}
	}
	
	void Touch()
	{
		// Update also feeds this flag to animTap every frame.
		TouchEnabled = true;
	}
	
	void LevelMenu()
	{
		Application.LoadLevel(4);
	}
}
