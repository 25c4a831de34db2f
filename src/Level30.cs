/*
 * Runs one timed level in the same way as the other level scripts here, differing only in its
 * launch schedule and its save keys. Start resets the "Victory" pref and time scale, plays the
 * intro, and queues the countdown and the ship launches. Launches come in groups of four from 4 s
 * to 35 s, then full sets of eight from the second-set fields at 40, 50 and 55 s. Update mirrors
 * settings into animators, detects the end of the level once "ShipNum" is below 1, and waits for a
 * click after Touch. LevelEnd rates Head.Health and stores the result under "Stars30" and
 * "3Stars30".
 */
using UnityEngine;

public class Level30 : MonoBehaviour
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
		// Resetting the win flag matters because a value of 1 would let the click check in Update
		// fire as soon as TouchEnabled turned true.
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke delays use scaled time, and the time scale stays set across scene loads, so this
		// keeps a paused state from stalling the launch schedule.
		Time.timeScale = 1f;
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// The countdown starts at 1 s and Fly follows 2.5 s later, so both finish before the first
		// launches at 4 s.
		Invoke ("Countdown", 1f);
		
		//Wave 1
		Ship2A3.Invoke("Ship2AGo", 4f);
		// Every delay counts from this Start. A ship is launched by name through Invoke on its own
		// component, so renaming a launch method on a ship script breaks that call.
		Ship3A3.Invoke("Ship3AGo", 4f);
		Ship6A3.Invoke("Ship6AGo", 4f);
		Ship7A3.Invoke("Ship7AGo", 4f);
		
		Ship1D3.Invoke("Ship1DGo", 9f);
		Ship4D3.Invoke("Ship4DGo", 9f);
		Ship5D3.Invoke("Ship5DGo", 9f);
		Ship8D3.Invoke("Ship8DGo", 9f);
		
		Ship2D3.Invoke("Ship2DGo", 14f);
		Ship3D3.Invoke("Ship3DGo", 14f);
		Ship6D3.Invoke("Ship6DGo", 14f);
		Ship7D3.Invoke("Ship7DGo", 14f);
		
		//Wave 2
		Ship1B.Invoke("Ship1BGo", 16f);
		// The B group at 16 s and the A group at 18 s reach the same four columns 2 s apart.
		Ship4B.Invoke("Ship4BGo", 16f);
		Ship5B.Invoke("Ship5BGo", 16f);
		Ship8B.Invoke("Ship8BGo", 16f);
		
		Ship1A.Invoke("Ship1AGo", 18f);
		Ship4A.Invoke("Ship4AGo", 18f);
		Ship5A.Invoke("Ship5AGo", 18f);
		Ship8A.Invoke("Ship8AGo", 18f);
		
		//Wave 3
		Ship2B.Invoke("Ship2BGo", 23f);
		Ship3B.Invoke("Ship3BGo", 23f);
		Ship6B.Invoke("Ship6BGo", 23f);
		Ship7B.Invoke("Ship7BGo", 23f);
		
		Ship1D.Invoke("Ship1DGo", 28f);
		Ship4D.Invoke("Ship4DGo", 28f);
		Ship5D.Invoke("Ship5DGo", 28f);
		Ship8D.Invoke("Ship8DGo", 28f);
		
		Ship2A.Invoke("Ship2AGo", 28f);
		Ship3A.Invoke("Ship3AGo", 28f);
		Ship6A.Invoke("Ship6AGo", 28f);
		Ship7A.Invoke("Ship7AGo", 28f);
		
		//Wave 4
		Ship2D.Invoke("Ship2DGo", 35f);
		Ship3D.Invoke("Ship3DGo", 35f);
		Ship6D.Invoke("Ship6DGo", 35f);
		Ship7D.Invoke("Ship7DGo", 35f);
		
		// From here on, all eight ships of a set launch together.
		Ship1A2.Invoke("Ship1AGo", 40f);
		Ship2A2.Invoke("Ship2AGo", 40f);
		Ship3A2.Invoke("Ship3AGo", 40f);
		Ship4A2.Invoke("Ship4AGo", 40f);
		Ship5A2.Invoke("Ship5AGo", 40f);
		Ship6A2.Invoke("Ship6AGo", 40f);
		Ship7A2.Invoke("Ship7AGo", 40f);
		Ship8A2.Invoke("Ship8AGo", 40f);
		
		Ship1B2.Invoke("Ship1BGo", 50f);
		Ship2B2.Invoke("Ship2BGo", 50f);
		Ship3B2.Invoke("Ship3BGo", 50f);
		Ship4B2.Invoke("Ship4BGo", 50f);
		Ship5B2.Invoke("Ship5BGo", 50f);
		Ship6B2.Invoke("Ship6BGo", 50f);
		Ship7B2.Invoke("Ship7BGo", 50f);
		Ship8B2.Invoke("Ship8BGo", 50f);
		
		Ship1D2.Invoke("Ship1DGo", 55f);
		Ship2D2.Invoke("Ship2DGo", 55f);
		Ship3D2.Invoke("Ship3DGo", 55f);
		Ship4D2.Invoke("Ship4DGo", 55f);
		Ship5D2.Invoke("Ship5DGo", 55f);
		Ship6D2.Invoke("Ship6DGo", 55f);
		Ship7D2.Invoke("Ship7DGo", 55f);
		Ship8D2.Invoke("Ship8DGo", 55f);
	}
	
	void Countdown()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play ("Smash");
		// Fly is chained from here rather than from Start, so it always trails the countdown by
		// 2.5 s.
		Invoke ("Fly", 2.5f);
	}
	
	void Fly()
	{
		// A missing "Music" key reads as 0, which leaves the music off; the mute state still comes
		// from "LevelMusic" in Update.
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");	
	}
	
	/// <summary>
	/// The settings are read again on every frame, so toggles made while the level runs apply on
	/// the next frame.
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
		
		// The tap prompt follows TouchEnabled, which only Touch sets to true.
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		
		// The remaining ship count is kept outside this class. Below 1, the pause button stops
		// taking clicks, Victory is set to 1 and LevelEnd is queued.
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory",1);
			Invoke ("LevelEnd", 0f);
		}
		
		//continue to next level
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
		{		
				// Clearing the flag and cancelling all pending Touch calls stops the 6.5 s timer
				// from re-enabling input after the first click.
				TouchEnabled = false;
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				// The grid counter counts only wins with the grid hidden.
				if (Grid.renderer.enabled == false)
				{
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				// Out-states play on the intro animators, and the 0.25 s delay lets the fade start
				// before the scene loads.
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// A 6.5 s Touch is always queued, and lower grades add a sooner one; the first call to fire
	/// enables input. Branches are tried in order: Health 66 to 69 falls in the first, 31 to 34 in
	/// the second, and exactly 30 in the third. Health of 0 or below sets no stars and saves
	/// nothing.
	/// </summary>
	void LevelEnd()
	{
		Invoke("Touch", 6.5f);
		
		if (Head.Health > 65)
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars30", 3);
			// This flag stays at 1 once any three-star finish has set it.
			PlayerPrefs.SetInt("3Stars30", 1);
		}
		else if (Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6f);
			// Only a better rating overwrites the stored one.
			if (PlayerPrefs.GetInt("Stars30") < 2)
			{
				PlayerPrefs.SetInt("Stars30", 2);
			}
		}
		else if (Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			// A one-star finish enables input after 5.5 s.
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars30") < 1)
			{
				PlayerPrefs.SetInt("Stars30", 1);
			}
		}
	}
	
	void Resume()
	{
		// Returns time to normal speed, so scaled-time delays resume.
		Time.timeScale = 1f;
	}
	
	void Touch()
	{
		TouchEnabled = true;
	}
	
	void LevelMenu()
	{
		// Build index 4 is the scene every win leads to.
		Application.LoadLevel (4);
	}
}
