/*
 * Sequences one level through intro, waves, grading and exit using Invoke timers and PlayerPrefs
 * keys. Start schedules the countdown and every ship launch up front. Update copies audio, grid,
 * victory, star and tap state into components each frame and watches ShipNum. When no ships
 * remain, LevelEnd grades the Head's health and stores the result under the Stars13 keys. A later
 * tap then fades out and loads scene 4.
 */
using UnityEngine;

public class Level13 : MonoBehaviour
{
	/// <summary>
	/// Shown or hidden every frame from the Grid preference; its state at the winning tap decides
	/// whether GridCount grows.
	/// </summary>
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

	public int Stars;
	
	void Start ()
	{
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke counts scaled time, so all the timers below stall while timeScale is 0. Setting
		// it to 1 here restores it if an earlier scene left it paused.
		Time.timeScale = 1;
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		Invoke("Countdown", 1f);
		
		Ship4A.Invoke("Ship4AGo", 4f);
		Ship5A.Invoke("Ship5AGo", 4f);
		
		// Four B ships leave together at 9 s. The last launches, Ship6B2 and Ship7B2, come at 38
		// s.
		Ship2B.Invoke("Ship2BGo", 9f);
		Ship3B.Invoke("Ship3BGo", 9f);
		Ship6B.Invoke("Ship6BGo", 9f);
		Ship7B.Invoke("Ship7BGo", 9f);
		
		Ship2A.Invoke("Ship2AGo", 11f);
		
		Ship7A.Invoke("Ship7AGo", 13f);
		 
		Ship3A.Invoke("Ship3AGo", 15f);
		
		Ship8B.Invoke("Ship8BGo", 17f);
		
		Ship1B.Invoke("Ship1BGo", 18f);
		
		Ship4B.Invoke("Ship4BGo", 19f);
		
		Ship5B.Invoke("Ship5BGo", 20f);
		Ship8A.Invoke("Ship8AGo", 23f);

		Ship1A.Invoke("Ship1AGo", 25f);
		
		Ship6A.Invoke("Ship6AGo", 27f);
		
		Ship2B2.Invoke("Ship2BGo", 32f);
		Ship3B2.Invoke("Ship3BGo", 32f);
		Ship5B2.Invoke("Ship5BGo", 32f);
		Ship8B2.Invoke("Ship8BGo", 32f);
		
		Ship2A2.Invoke("Ship2AGo", 35f);
		Ship3A2.Invoke("Ship3AGo", 35f);
		Ship5A2.Invoke("Ship5AGo", 35f);
		Ship8A2.Invoke("Ship8AGo", 35f);
		Ship1B2.Invoke("Ship1BGo", 35f);
		Ship4B2.Invoke("Ship4BGo", 35f);
		
		Ship6B2.Invoke("Ship6BGo", 38f);
		Ship7B2.Invoke("Ship7BGo", 38f);
	}
	
	void Countdown()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		
		// Countdown fires at 1 s, so Fly runs at 3.5 s, just before the first launch at 4 s.
		Invoke("Fly", 2.5f);
	}
	
	void Fly()
	{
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
		// Read again each frame, so changing the preference during play takes effect on the next
		// frame.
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
		
		// This block sets Victory to 1, so the != 1 test lets it run only once per level.
		if(PlayerPrefs.GetInt("ShipNum") < 1 && PlayerPrefs.GetInt("Victory") != 1)
		{
			 // Disabling the pause button's collider stops it taking clicks after the level ends.
			 Pause.btnPause.collider2D.enabled = false;
			
			PlayerPrefs.SetInt("Victory", 1);
			
			Invoke("LevelEnd", 0f);
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			if(PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
			{
				TouchEnabled = false;
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				if(Grid.renderer.enabled == false)
				{
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				
				Invoke("LevelMenu", 0.25f);
			}
		}
	}
	
	void LevelEnd()
	{
		Invoke("Touch", 6.5f);
		
		// For example, health 70 gives 3 stars and health 31 gives 2. Exactly 30 fails the second
		// test and falls through to the third for 1 star.
		if(Head.Health > 65)
		{
			Stars = 3;
			// 3Stars13 is a separate flag that only a 3-star finish sets.
			PlayerPrefs.SetInt("Stars13", 3);
			PlayerPrefs.SetInt("3Stars13", 1);
		}
		else if(Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6f);
			if(PlayerPrefs.GetInt("Stars13") < 2)
			{
				PlayerPrefs.SetInt("Stars13", 2);
			}
		}
		else if(Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch", 5.5f);
			if(PlayerPrefs.GetInt("Stars13") < 1)
			{
				PlayerPrefs.SetInt("Stars13", 1);
			}
		}
	}
	
	void Touch()
	{
		// Enables the tap that the animTap animator shows and that Update accepts.
		TouchEnabled = true;
	}
	
	void LevelMenu()
	{
		// Runs 0.25 s after the winning tap starts the fade-out.
		Application.LoadLevel(4);
	}
}
