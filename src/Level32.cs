/*
 * Runs one timed level without intro logos: on load it resets time and the win flag, starts the
 * countdown and queues ship launches by name on the ship components from 4 to 72 seconds. Update
 * copies preferences into audio, the grid and the animators each frame, and it watches "ShipNum"
 * for the cleared wave. LevelEnd then grades Head.Health into stars and arms touch after a delay,
 * and the next tap counts the win and loads scene 4.
 */
using UnityEngine;

public class Level32 : MonoBehaviour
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
	/// <summary>
	/// Only Touch sets it true; the exit tap clears it so the exit runs once.
	/// </summary>
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;

	public Animator animTap;
	
	/// <summary>
	/// Stays 0 until LevelEnd grades the run.
	/// </summary>
	public int Stars;


	void Start ()
	{
		// Clears a win flag of 1 left by an earlier level so this one does not end on its first
		// frame.
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke runs on scaled time, so a scale left at 0 or 0.01 would stall or slow every
		// launch queued below.
		Time.timeScale = 1;
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		Invoke("Countdown", 1);
		
		// Each call runs the named launch method on that ship component after the given game-time
		// seconds. Groups of four start together up to 32 s, then mostly pairs follow, with
		// several pairs sharing 68 and 72 s.
		Ship1A.Invoke("Ship1AGo", 4);
		Ship8A.Invoke("Ship8AGo", 4);
		Ship3C.Invoke("Ship3CGo", 4);
		Ship6C.Invoke("Ship6CGo", 4);
		
		Ship2B.Invoke("Ship2BGo", 8);
		Ship4B.Invoke("Ship4BGo", 8);
		Ship5B.Invoke("Ship5BGo", 8);
		Ship7B.Invoke("Ship7BGo", 8);
		
		Ship1C.Invoke("Ship1CGo", 13);
		Ship8C.Invoke("Ship8CGo", 13);
		Ship3A.Invoke("Ship3AGo", 13);
		Ship6A.Invoke("Ship6AGo", 13);
		
		Ship2D.Invoke("Ship2DGo", 17);
		Ship4D.Invoke("Ship4DGo", 17);
		Ship5D.Invoke("Ship5DGo", 17);
		Ship7D.Invoke("Ship7DGo", 17);
		
		Ship1B.Invoke("Ship1BGo", 20);
		Ship8B.Invoke("Ship8BGo", 20);
		Ship3B.Invoke("Ship3BGo", 20);
		Ship6B.Invoke("Ship6BGo", 20);
		
		Ship2A.Invoke("Ship2AGo", 23);
		Ship4A.Invoke("Ship4AGo", 23);
		Ship5A.Invoke("Ship5AGo", 23);
		Ship7A.Invoke("Ship7AGo", 23);
		
		Ship1D.Invoke("Ship1DGo", 28);
		Ship8D.Invoke("Ship8DGo", 28);
		Ship3D.Invoke("Ship3DGo", 28);
		Ship6D.Invoke("Ship6DGo", 28);
		
		Ship2C.Invoke("Ship2CGo", 32);
		Ship4C.Invoke("Ship4CGo", 32);
		Ship5C.Invoke("Ship5CGo", 32);
		Ship7C.Invoke("Ship7CGo", 32);
		
		Ship1A2.Invoke("Ship1AGo", 35);
		Ship5A2.Invoke("Ship5AGo", 35);
		
		Ship2B2.Invoke("Ship2BGo", 39);
		Ship6B2.Invoke("Ship6BGo", 39);
		
		Ship3D2.Invoke("Ship3DGo", 41);
		Ship7D2.Invoke("Ship7DGo", 41);
		
		Ship4C2.Invoke("Ship4CGo", 42);
		Ship8C2.Invoke("Ship8CGo", 42);
		
		Ship1C2.Invoke("Ship1CGo", 48);
		Ship5C2.Invoke("Ship5CGo", 48);
		
		Ship2D2.Invoke("Ship2DGo", 52);
		Ship6D2.Invoke("Ship6DGo", 52);
		
		Ship3B2.Invoke("Ship3BGo", 54);
		Ship7B2.Invoke("Ship7BGo", 54);
		
		Ship4A2.Invoke("Ship4AGo", 55);
		Ship8A2.Invoke("Ship8AGo", 55);
		
		Ship2A2.Invoke("Ship2AGo", 62);
		Ship7A2.Invoke("Ship7AGo", 62);
		
		Ship3C2.Invoke("Ship3CGo", 63);
		Ship6C2.Invoke("Ship6CGo", 63);
		
		Ship1B2.Invoke("Ship1BGo", 68);
		Ship8B2.Invoke("Ship8BGo", 68);
		
		Ship4D2.Invoke("Ship4DGo", 68);
		Ship5D2.Invoke("Ship5DGo", 68);
		
		Ship2C2.Invoke("Ship2CGo", 72);
		Ship7C2.Invoke("Ship7CGo", 72);
		
		Ship3A2.Invoke("Ship3AGo", 72);
		Ship6A2.Invoke("Ship6AGo", 72);
		
		Ship1D2.Invoke("Ship1DGo", 72);
		Ship8D2.Invoke("Ship8DGo", 72);
		
		Ship4B2.Invoke("Ship4BGo", 72);
		Ship5B2.Invoke("Ship5BGo", 72);
	}
	
	void Countdown()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		// Fly follows 2.5 s later, 3.5 s after load, and may start the music.
		Invoke("Fly", 2.5f);
	}
	
	void Fly()
	{
		// Playback depends on "Music"; Update separately mutes or unmutes it each frame from
		// "LevelMusic".
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update ()
	{
		if (PlayerPrefs.GetInt("LevelMusic") == 0)
		{
			audio.mute = true;
		} else
		{
			audio.mute = false;
		}

		// Reapplied every frame; the exit tap reads it back to count wins finished with the grid
		// hidden in "GridCount".
		if (PlayerPrefs.GetInt("Grid") == 1)
		{
			Grid.renderer.enabled = true;
		} else
		{
			Grid.renderer.enabled = false;
		}
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		// Runs on every frame after the last ship is gone. LevelEnd is queued only on the first
		// such frame, and Pause stays locked from here on.
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{
			Pause.btnPause.collider2D.enabled = false;
			if (PlayerPrefs.GetInt("Victory") == 0)
			{
				Invoke("LevelEnd", 0);
			}
			PlayerPrefs.SetInt("Victory", 1);
		}
		// Needs a fresh press, the win flag and TouchEnabled together. CancelInvoke drops any
		// Touch still queued by LevelEnd so none re-arms the tap during the 0.25 s fade before
		// scene 4 loads.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
		{
			TouchEnabled = false;
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			if (Grid.renderer.enabled == false)
			{
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// Branches are tried in order: Health 80 gives 3 stars with Touch at 6.5 s only; 50 gives 2
	/// with Touch also at 6 s; 20 gives 1 with Touch also at 5.5 s. At 0 or less nothing matches,
	/// so Stars stays 0 and only the 6.5 s Touch arms the tap.
	/// </summary>
	void LevelEnd()
	{
		Invoke("Touch", 6.5f);
		if (Head.Health > 65)
		{
			Stars = 3;
			// The top grade overwrites "Stars32" and sets "3Stars32"; lower grades write only when
			// they beat the stored value, so the best never drops.
			PlayerPrefs.SetInt("Stars32", 3);
			PlayerPrefs.SetInt("3Stars32", 1);
		} else if (Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6);
			if (PlayerPrefs.GetInt("Stars32") < 2)
			{
				PlayerPrefs.SetInt("Stars32", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars32") < 1)
			{
				PlayerPrefs.SetInt("Stars32", 1);
			}
		} 
	}
	void Resume()
	{
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	void Touch()
	{
		// May run twice after LevelEnd; the second call only repeats the same assignment unless
		// the exit tap cancelled it.
		TouchEnabled = true;
	}
	
	void LevelMenu()
	{
		// Loads scene 4 by build index.
		Application.LoadLevel(4);
	}
}
