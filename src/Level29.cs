/*
 * Runs one timed level. Start resets the shared "Victory" pref, plays the intro fades, and
 * schedules the countdown and every ship launch by delay. Update copies PlayerPrefs settings and
 * local state into animators on every frame. Once the "ShipNum" pref is below 1, Update sets
 * Victory to 1, and LevelEnd grades Head.Health into one to three stars, saves the rating under
 * "Stars29" and queues Touch. After Touch enables input, a click records the win and grid
 * counters, fades out, and LevelMenu loads scene 4.
 */
using UnityEngine;

public class Level29 : MonoBehaviour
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
	
	public Ships1B Ship1B3;
	public Ships2B Ship2B3;
	public Ships3B Ship3B3;
	public Ships4B Ship4B3;
	public Ships5B Ship5B3;
	public Ships6B Ship6B3;
	public Ships7B Ship7B3;
	public Ships8B Ship8B3;
	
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
	
	void Start()
	{
		// Clears the win flag so the victory animator and the click-to-continue check in Update
		// both start from 0 in this scene.
		PlayerPrefs.SetInt("Victory", 0);
		// Time.timeScale is static and stays set across scene loads, and Invoke delays run on
		// scaled time, so a scale of 0 left over from a pause would freeze the countdown and every
		// launch below.
		Time.timeScale = 1f;
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown fires at 1 s and chains Fly 2.5 s later, so the music and fly-off animations
		// start at 3.5 s, just before the first ships at 4 s.
		Invoke ("Countdown", 1f);
		
		//Wave 1
		Ship2A.Invoke("Ship2AGo", 4f);
		// Each launch calls Invoke on the ship's own component, and Invoke finds its method by
		// name, so each string must match a method on that ship's script. The fields with suffixes
		// 2 and 3 are further instances of the same scripts, launched later with the same method
		// names.
		Ship6A.Invoke("Ship6AGo", 4f);
		
		Ship4D.Invoke("Ship4DGo", 4f);
		Ship8D.Invoke("Ship8DGo", 4f);
		
		//Wave 2
		Ship1B.Invoke("Ship1BGo", 9f);
		Ship5B.Invoke("Ship5BGo", 9f);
		
		Ship3D.Invoke("Ship3DGo", 11f);
		Ship7D.Invoke("Ship7DGo", 11f);
		
		Ship4A.Invoke("Ship4AGo", 11f);
		Ship8A.Invoke("Ship8AGo", 11f);
		
		//Wave 3
		Ship2B.Invoke("Ship2BGo", 14f);
		Ship6B.Invoke("Ship6BGo", 14f);
		
		Ship1A.Invoke("Ship1AGo", 18f);
		Ship3A.Invoke("Ship3AGo", 18f);
		Ship5A.Invoke("Ship5AGo", 18f);
		Ship7A.Invoke("Ship7AGo", 18f);
		
		Ship3B.Invoke("Ship3BGo", 25f);
		Ship4B.Invoke("Ship4BGo", 25f);
		Ship7B.Invoke("Ship7BGo", 25f);
		Ship8B.Invoke("Ship8BGo", 25f);
		
		Ship1D.Invoke("Ship1DGo", 25f);
		Ship2D.Invoke("Ship2DGo", 25f);
		Ship5D.Invoke("Ship5DGo", 25f);
		Ship6D.Invoke("Ship6DGo", 25f);
		
		//Wave 4
		Ship2A3.Invoke("Ship2AGo", 30f);
		Ship6A3.Invoke("Ship6AGo", 30f);
		
		Ship3D3.Invoke("Ship3DGo", 30f);
		Ship7D3.Invoke("Ship7DGo", 30f);
		
		Ship2D3.Invoke("Ship2DGo", 35f);
		Ship6D3.Invoke("Ship6DGo", 35f);
		
		Ship3A2.Invoke("Ship3AGo", 40f);
		Ship4A2.Invoke("Ship4AGo", 40f);
		Ship5A2.Invoke("Ship5AGo", 40f);
		Ship6A2.Invoke("Ship6AGo", 40f);
		
		Ship1B2.Invoke("Ship1BGo", 45f);
		Ship2B2.Invoke("Ship2BGo", 45f);
		Ship7B2.Invoke("Ship7BGo", 45f);
		Ship8B2.Invoke("Ship8BGo", 45f);
		
		Ship3D2.Invoke("Ship3DGo", 50f);
		Ship4D2.Invoke("Ship4DGo", 50f);
		Ship5D2.Invoke("Ship5DGo", 50f);
		Ship6D2.Invoke("Ship6DGo", 50f);
		
		Ship1A2.Invoke("Ship1AGo", 55f);
		Ship2A2.Invoke("Ship2AGo", 55f);
		Ship7A2.Invoke("Ship7AGo", 55f);
		Ship8A2.Invoke("Ship8AGo", 55f);
		
		Ship3B2.Invoke("Ship3BGo", 60f);
		Ship4B2.Invoke("Ship4BGo", 60f);
		Ship5B2.Invoke("Ship5BGo", 60f);
		Ship6B2.Invoke("Ship6BGo", 60f);
		
		Ship1D2.Invoke("Ship1DGo", 65f);
		Ship2D2.Invoke("Ship2DGo", 65f);
		Ship7D2.Invoke("Ship7DGo", 65f);
		Ship8D2.Invoke("Ship8DGo", 65f);
		
		Ship1D3.Invoke("Ship1DGo", 65f);
		Ship4D3.Invoke("Ship4DGo", 65f);
		Ship5D3.Invoke("Ship5DGo", 65f);
		Ship8D3.Invoke("Ship8DGo", 65f);
	}
	
	void Countdown()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play ("Smash");
		// Fly runs 2.5 s after the countdown animations start.
		Invoke ("Fly", 2.5f);
	}
	
	void Fly()
	{
		// GetInt returns 0 for a missing key, so music starts only once "Music" has been saved as
		// 1; muting is handled separately, from "LevelMusic", in Update.
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");	
	}
	
	/// <summary>
	/// Because the prefs are read again on every frame, a setting changed while the level runs
	/// takes effect on the next frame.
	/// </summary>
	void Update()
	{
		//Music
		if (PlayerPrefs.GetInt("LevelMusic") == 0)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
		
		//Grid
		if (PlayerPrefs.GetInt("Grid") == 1)
		{
			Grid.renderer.enabled = true;
		}
		else
		{
			Grid.renderer.enabled = false;
		}
		
		//Victory
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		
		//Stars
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		
		// The tap prompt's animator sees true only after Touch has run.
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		
		// "ShipNum" is written outside this class. When it is below 1, the pause button's collider
		// is disabled so it no longer takes clicks, Victory becomes 1, and LevelEnd is queued.
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory",1);
			Invoke ("LevelEnd", 0f);
		}
		
		//continue to next level
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
		{		
				// TouchEnabled is cleared first, and every pending Touch call is cancelled, so a
				// later timer cannot turn input back on and the win is counted only once.
				TouchEnabled = false;
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				// GridCount grows only for wins with the grid hidden.
				if (Grid.renderer.enabled == false)
				{
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				// The exit plays out-states on the intro animators, and LevelMenu waits 0.25 s so
				// the fade can begin before the scene changes.
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// Touch is always queued at 6.5 s, and the two-star and one-star branches add an earlier call;
	/// whichever call fires first enables input. The branches are tested in order, so overlapping
	/// ranges go to the earlier branch: Health 68 gives 3 stars, 32 gives 2, and 30 gives 1. Health
	/// of 0 or below matches no branch, leaving Stars unchanged and saving nothing.
	/// </summary>
	void LevelEnd()
	{
		Invoke("Touch", 6.5f);
		
		if (Head.Health > 65)
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars29", 3);
			// This separate flag is set to 1 on any three-star finish.
			PlayerPrefs.SetInt("3Stars29", 1);
		}
		else if (Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6f);
			// The saved value is only raised, so a weaker replay never lowers a stored better
			// rating.
			if (PlayerPrefs.GetInt("Stars29") < 2)
			{
				PlayerPrefs.SetInt("Stars29", 2);
			}
		}
		else if (Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars29") < 1)
			{
				PlayerPrefs.SetInt("Stars29", 1);
			}
		}
	}
	
	void Resume()
	{
		// Restores normal time, so scaled-time Invoke delays advance again.
		Time.timeScale = 1f;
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
