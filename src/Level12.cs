/*
 * Drives one level from load to menu. Start clears the stored Victory flag, fades the scene in,
 * queues the countdown and launches each ship by name at fixed delays. Update polls PlayerPrefs
 * every frame for music, grid and the ShipNum end condition. When that condition is met it sets
 * Victory, and LevelEnd turns the Head's health into stars and saves the best result. Once Touch
 * enables tapping, a tap records the win counters and loads scene 4 after a short fade.
 */
using UnityEngine;

public class Level12 : MonoBehaviour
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

	public int Stars;
	
	void Start()
	{
		// Victory lives in PlayerPrefs, so a 1 left by an earlier level would reach the victory
		// animator unless it is cleared here.
		PlayerPrefs.SetInt("Victory", 0);
		Time.timeScale = 1;
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		Invoke("Countdown", 1f);
		
		// Each call runs the named method on that ship after the delay, so every string must match
		// a method on its type, and a second instance such as Ship2A2 reuses Ship2AGo. Launches
		// run from 4 s to 36 s, all after Fly fires at 3.5 s.
		Ship2A.Invoke("Ship2AGo", 4f);
		Ship6A.Invoke("Ship6AGo", 4f);
		
		Ship4B.Invoke("Ship4BGo", 8f);
		Ship8B.Invoke("Ship8BGo", 8f);
		
		Ship7A.Invoke("Ship7AGo", 10f);
		
		Ship1A.Invoke("Ship1AGo", 12f);
		
		Ship3B.Invoke("Ship3BGo", 14f);
		
		Ship5B.Invoke("Ship5BGo", 16f);
		Ship8A.Invoke("Ship8AGo", 16f);
		
		Ship5A.Invoke("Ship5AGo", 19f);
		Ship2A2.Invoke("Ship2AGo", 19f);
		
		Ship1B.Invoke("Ship1BGo", 21f);
		Ship6B.Invoke("Ship6BGo", 21f);
		
		Ship7B.Invoke("Ship7BGo", 23f);
		
		Ship3A.Invoke("Ship3AGo", 26f);
		Ship4A.Invoke("Ship4AGo", 26f);
		Ship8A2.Invoke("Ship8AGo", 26f);
		Ship7A2.Invoke("Ship7AGo", 26f);
		
		Ship2B.Invoke("Ship2BGo", 29f);
		Ship1B2.Invoke("Ship1BGo", 29f);
		Ship5B2.Invoke("Ship5BGo", 29f);
		Ship6B2.Invoke("Ship6BGo", 29f);
		
		Ship2A3.Invoke("Ship2AGo", 32f);
		Ship6A2.Invoke("Ship6AGo", 32f);
		
		Ship3B2.Invoke("Ship3BGo", 36f);
		Ship7B2.Invoke("Ship7BGo", 36f);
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
		// This only starts playback; muting is applied separately every frame from LevelMusic.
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
		
		// ShipNum is read from PlayerPrefs, so whatever tracks the remaining ships must keep it
		// there.
		if(PlayerPrefs.GetInt("ShipNum") < 1)
		{
			 Pause.btnPause.collider2D.enabled = false;
			
			PlayerPrefs.SetInt("Victory", 1);
			
			Invoke("LevelEnd", 0f);
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			if(PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
			{
				TouchEnabled = false;
				// Drops any pending Touch call so that none can turn tapping back on during the
				// 0.25 s fade.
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
		// This call always runs. The 2-star and 1-star branches add an earlier Touch at 6 s or 5.5
		// s, and whichever fires first enables tapping.
		Invoke("Touch", 6.5f);
		
		// The ranges overlap, but the else-if order settles them: above 65 gives 3, above 30 up to
		// 65 gives 2, and above 0 up to 30 gives 1. For example, health 50 gives 2. At 0 or below
		// no branch runs and Stars stays 0.
		if(Head.Health > 65)
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars12", 3);
			PlayerPrefs.SetInt("3Stars12", 1);
		}
		else if(Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6f);
			// The saved best only rises, so a later 2-star run keeps a stored 3.
			if(PlayerPrefs.GetInt("Stars12") < 2)
			{
				PlayerPrefs.SetInt("Stars12", 2);
			}
		}
		else if(Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch", 5.5f);
			if(PlayerPrefs.GetInt("Stars12") < 1)
			{
				PlayerPrefs.SetInt("Stars12", 1);
			}
		}
	}
	
	void Touch()
	{
		TouchEnabled = true;
	}
	
	void LevelMenu()
	{
		// Scene index 4 depends on the build order.
		Application.LoadLevel(4);
	}
}
