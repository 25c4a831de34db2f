/*
 * Runs one timed level: Start fades the scene in, queues the countdown and schedules ship launches
 * by method name at fixed delays. Update then copies stored settings and state into the audio, the
 * grid and the animators each frame. Progress arrives through the PlayerPrefs key "ShipNum", and
 * once it drops below one the level is won. LevelEnd then turns Head.Health into stars and later
 * enables tapping through Touch, and a tap records counters and loads scene 4. The "Victory" pref
 * is the win flag shared with the Victory script.
 */
using UnityEngine;

public class Level45 : MonoBehaviour
	{
	/// <summary>
	/// Its renderer is shown or hidden each frame from the "Grid" setting. Its hidden state at the
	/// winning tap also decides whether "GridCount" is raised.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Ship fields come in four letter groups of eight types, each type held up to three times (no
	/// suffix, 2 and 3). Start launches them by invoking each one's Go method by name.
	/// </summary>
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
	/// Gates the tap that leaves the level. It stays false until Touch runs after LevelEnd and is
	/// reset on that tap.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	/// <summary>
	/// Star count from 0 to 3, set by LevelEnd and fed every frame to the three star animators. It
	/// stays 0 when health is 0 or less.
	/// </summary>
	public int Stars;

	void Start ()
		{	
		// Clears any earlier win, since Update and the Victory script treat 1 as won.
		PlayerPrefs.SetInt ("Victory", 0);
		// Normal game time is needed because Invoke delays run on scaled time, so every timer
		// below depends on it.
		Time.timeScale = 1;
		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		// Countdown starts at 1 s and its Fly follows 2.5 s later, at 3.5 s, just before the first
		// ships launch at 4 s.
		Invoke ("Countdown", 1);
		// Each call runs the named method on that ship component after the given seconds. The
		// names are strings, so a misspelling is not caught at compile time. Launches come in
		// pairs from 4 to 19 s, in fours from 24 to 56 s, then in sets of eight from 63 to 88 s.
		Ship2A.Invoke ("Ship2AGo", 4);
		Ship7A.Invoke ("Ship7AGo", 4);
		Ship1B.Invoke ("Ship1BGo", 6);
		Ship8B.Invoke ("Ship8BGo", 6);
		Ship5D.Invoke ("Ship5DGo", 6);
		Ship4D.Invoke ("Ship4DGo", 6);
		Ship6C.Invoke ("Ship6CGo", 8);
		Ship3C.Invoke ("Ship3CGo", 8);
		Ship2B3.Invoke ("Ship2BGo", 12);
		Ship4B3.Invoke ("Ship4BGo", 12);
		Ship5B3.Invoke ("Ship5BGo", 12);
		Ship1B3.Invoke ("Ship1BGo", 13);
		Ship8B3.Invoke ("Ship8BGo", 13);
		Ship3A.Invoke ("Ship3AGo", 15);
		Ship6A.Invoke ("Ship6AGo", 15);
		Ship4B.Invoke ("Ship4BGo", 17);
		Ship5B.Invoke ("Ship5BGo", 17);
		Ship1D.Invoke ("Ship1DGo", 17);
		Ship8D.Invoke ("Ship8DGo", 17);
		Ship2C.Invoke ("Ship2CGo", 19);
		Ship7C.Invoke ("Ship7CGo", 19);
		Ship1A.Invoke ("Ship1AGo", 24);
		Ship5A.Invoke ("Ship5AGo", 24);
		Ship4A.Invoke ("Ship4AGo", 24);
		Ship8A.Invoke ("Ship8AGo", 24);
		Ship2B.Invoke ("Ship2BGo", 28);
		Ship3B.Invoke ("Ship3BGo", 28);
		Ship6B.Invoke ("Ship6BGo", 28);
		Ship7B.Invoke ("Ship7BGo", 28);
		Ship1A2.Invoke ("Ship1AGo", 33);
		Ship3A2.Invoke ("Ship3AGo", 33);
		Ship6A2.Invoke ("Ship6AGo", 33);
		Ship8A2.Invoke ("Ship8AGo", 33);
		Ship2C2.Invoke ("Ship2CGo", 37);
		Ship4C2.Invoke ("Ship4CGo", 37);
		Ship5C2.Invoke ("Ship5CGo", 37);
		Ship7C2.Invoke ("Ship7CGo", 37);
		Ship1C.Invoke ("Ship1CGo", 44);
		Ship5C.Invoke ("Ship5CGo", 44);
		Ship4C.Invoke ("Ship4CGo", 44);
		Ship8C.Invoke ("Ship8CGo", 44);
		Ship2D.Invoke ("Ship2DGo", 48);
		Ship3D.Invoke ("Ship3DGo", 48);
		Ship6D.Invoke ("Ship6DGo", 48);
		Ship7D.Invoke ("Ship7DGo", 48);
		Ship2A2.Invoke ("Ship2AGo", 52);
		Ship4A2.Invoke ("Ship4AGo", 52);
		Ship5A2.Invoke ("Ship5AGo", 52);
		Ship7A2.Invoke ("Ship7AGo", 52);
		Ship1C2.Invoke ("Ship1CGo", 56);
		Ship3C2.Invoke ("Ship3CGo", 56);
		Ship6C2.Invoke ("Ship6CGo", 56);
		Ship8C2.Invoke ("Ship8CGo", 56);
		// In this set the 2, 3, 6 and 7 ships leave at 63 s and the 1, 4, 5 and 8 ships at 65 s.
		// The C3 set repeats the split at 86 and 88 s.
		Ship1A3.Invoke ("Ship1AGo", 65);
		Ship2A3.Invoke ("Ship2AGo", 63);
		Ship3A3.Invoke ("Ship3AGo", 63);
		Ship4A3.Invoke ("Ship4AGo", 65);
		Ship5A3.Invoke ("Ship5AGo", 65);
		Ship6A3.Invoke ("Ship6AGo", 63);
		Ship7A3.Invoke ("Ship7AGo", 63);
		Ship8A3.Invoke ("Ship8AGo", 65);
		// All eight B2 ships launch together at 75 s, and all eight D2 ships at 80 s.
		Ship1B2.Invoke ("Ship1BGo", 75);
		Ship2B2.Invoke ("Ship2BGo", 75);
		Ship3B2.Invoke ("Ship3BGo", 75);
		Ship4B2.Invoke ("Ship4BGo", 75);
		Ship5B2.Invoke ("Ship5BGo", 75);
		Ship6B2.Invoke ("Ship6BGo", 75);
		Ship7B2.Invoke ("Ship7BGo", 75);
		Ship8B2.Invoke ("Ship8BGo", 75);
		Ship1D2.Invoke ("Ship1DGo", 80);
		Ship2D2.Invoke ("Ship2DGo", 80);
		Ship3D2.Invoke ("Ship3DGo", 80);
		Ship4D2.Invoke ("Ship4DGo", 80);
		Ship5D2.Invoke ("Ship5DGo", 80);
		Ship6D2.Invoke ("Ship6DGo", 80);
		Ship7D2.Invoke ("Ship7DGo", 80);
		Ship8D2.Invoke ("Ship8DGo", 80);
		Ship1C3.Invoke ("Ship1CGo", 88);
		Ship2C3.Invoke ("Ship2CGo", 86);
		Ship3C3.Invoke ("Ship3CGo", 86);
		Ship4C3.Invoke ("Ship4CGo", 88);
		Ship5C3.Invoke ("Ship5CGo", 88);
		Ship6C3.Invoke ("Ship6CGo", 86);
		Ship7C3.Invoke ("Ship7CGo", 86);
		Ship8C3.Invoke ("Ship8CGo", 88);
		}
	
	/// <summary>
	/// The three numbers and the smash are started on the same frame, so any staggering between
	/// them must come from the clips themselves.
	/// </summary>
	void Countdown ()
		{
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");
		Invoke ("Fly", 2.5f);
		}
	
	void Fly ()
		{
		// Music starts only when the Music setting is 1. Update can still mute it each frame
		// through the separate LevelMusic setting.
		if (PlayerPrefs.GetInt ("Music") == 1)
			{
			audio.Play ();
			}
		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
		}

	void Update ()
		{
		// This is reapplied every frame, so a change to the setting takes effect on the next
		// frame.
		if (PlayerPrefs.GetInt ("LevelMusic") == 0)
			{
			audio.mute = true;
			}
		else
			{
			audio.mute = false;
			}
		if (PlayerPrefs.GetInt ("Grid") == 1)
			{
			Grid.renderer.enabled = true;
			}	
		else
			{
			Grid.renderer.enabled = false;
			}
		// The animators get current values every frame rather than one-off triggers.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		// This stays true on every later frame, so these three steps repeat each frame until the
		// scene changes.
		if (PlayerPrefs.GetInt ("ShipNum") < 1)
			{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);
			Invoke ("LevelEnd", 0);		
			}	
		// A tap counts only when all three hold: a press, a won level, and Touch having fired.
		// Clearing TouchEnabled and cancelling pending Touch calls makes one tap count once.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled == true)
			{
			TouchEnabled = false;
			CancelInvoke ("Touch");
			// WinCount and GridCount are shared PlayerPrefs counters, and GridCount rises only for
			// wins made with the grid hidden.
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);	
			if (!Grid.renderer.enabled)
				{
				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);	
				}
			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");
			// The 0.25 s delay lets the fade-out begin before scene 4 loads.
			Invoke ("LevelMenu", 0.25f);
			}	
		}
	/// <summary>
	/// The health bands are checked in order, so above 65 always wins: 68 gives 3 stars, 65 gives
	/// 2, 30 gives 1, and 0 gives none. Only 3 stars writes Stars45 outright and sets 3Stars45.
	/// Lower results only raise Stars45, never lower it.
	/// </summary>
	void LevelEnd ()
		{		
		// This is queued in every case, so tapping opens even with no stars. The 2- and 1-star
		// bands add earlier Touch calls at 6 and 5.5 s.
		Invoke ("Touch", 6.5f);
		if (Head.Health > 65)
			{
			Stars = 3;
			PlayerPrefs.SetInt ("Stars45", 3);	
			PlayerPrefs.SetInt ("3Stars45", 1);				
			}
		else if (Head.Health > 30 && Head.Health < 70)
			{
			Stars = 2;
			Invoke ("Touch", 6);
			if (PlayerPrefs.GetInt ("Stars45") < 2)
				{
				PlayerPrefs.SetInt ("Stars45", 2);		
				}
			}
		else if (Head.Health > 0 && Head.Health < 35)
			{
			Stars = 1;
			Invoke ("Touch", 5.5f);
			if (PlayerPrefs.GetInt ("Stars45") < 1)
				{
				PlayerPrefs.SetInt ("Stars45", 1);		
				}
			}
		}		
	/// <summary>
	/// Undoes a pause by restoring normal game time and making the pause button clickable again.
	/// </summary>
	void Resume ()
		{		
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
		}	
	void Touch ()
		{
		TouchEnabled = true;
		}	
	/// <summary>
	/// Scene 4 is loaded by build index, so this depends on the scene order in the build.
	/// </summary>
	void LevelMenu ()
		{
		Application.LoadLevel (4);
		}
	}
