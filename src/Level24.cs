/*
 * Runs one wave-defense level and grades it. Start resets the "Victory" pref, plays the fade-in,
 * schedules the countdown and queues ship launches at fixed delays. Fly follows the countdown and
 * starts the music. Update then polls PlayerPrefs each frame to drive mute, grid visibility and
 * the result animators. Once "ShipNum" is below 1 it flags victory and calls LevelEnd, which saves
 * a star rating from Head.Health and later allows one click that records the win and loads scene
 * 4.
 */
using UnityEngine;

public class Level24 : MonoBehaviour {

	public GameObject Grid;

	/// <summary>
	/// Set in the Inspector; Start only reaches them through string Invoke calls.
	/// </summary>
	public Ships1A Ship1A;
	public Ships2A Ship2A;
	public Ships3A Ship3A;
	public Ships4A Ship4A;
	
	public Ships5A Ship5A;
	public Ships6A Ship6A;
	public Ships7A Ship7A;
	public Ships8A Ship8A;
	
	/// <summary>
	/// Second and third instances reuse the first set's launch method names, so each launches
	/// independently with its own timing.
	/// </summary>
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
	
	/// <summary>
	/// Head.Health feeds the grading in LevelEnd; Pause provides the button whose collider is
	/// switched off at victory.
	/// </summary>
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
	public bool Victory = false;
	/// <summary>
	/// False until Touch runs after grading; the closing click clears it again so the win is
	/// counted only once.
	/// </summary>
	public bool TouchEnabled = false;

	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;

	public Animator animTap;
	public Animator animTap2;
	/// <summary>
	/// Written only by LevelEnd; read each frame by the star animators.
	/// </summary>
	public int Stars;

	void Start () {

		// Reset so a win left from another level does not count here.
		PlayerPrefs.SetInt ("Victory", 0);

		// Undoes any time stop left by a previous scene.
		Time.timeScale = 1.0f;
		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		// Countdown at 1 s, then Fly 2.5 s later.
		Invoke ("Countdown", 1f);

		// Each call runs the named method on that ship component after the delay, so the string
		// must match that class. The first wave is staggered in pairs from 4 s to 30 s.
		Ship2A.Invoke("Ship2AGo", 4f);
		Ship3D.Invoke("Ship3DGo", 7f);
		Ship7A.Invoke("Ship7AGo", 7f);
		
		Ship6D.Invoke("Ship6DGo", 10f);
		Ship4B.Invoke("Ship4BGo", 10f);
		Ship5B.Invoke("Ship5BGo", 10f);
		Ship1B.Invoke("Ship1BGo", 11f);
		Ship8B.Invoke("Ship8BGo", 11f);

		Ship3A.Invoke("Ship3AGo", 14f);
		Ship6A.Invoke("Ship6AGo", 14f);
		Ship2B.Invoke("Ship2BGo", 17f);
		Ship7B.Invoke("Ship7BGo", 17f);

		Ship1D.Invoke("Ship1DGo", 19f);
		Ship8D.Invoke("Ship8DGo", 19f);
		Ship4D.Invoke("Ship4DGo", 23f);
		Ship5D.Invoke("Ship5DGo", 23f);
		
		Ship3B.Invoke("Ship3BGo", 24f);
		Ship6B.Invoke("Ship6BGo", 24f);
		Ship1A.Invoke("Ship1AGo", 26f);
		Ship5A.Invoke("Ship5AGo", 26f);
		Ship2D.Invoke("Ship2DGo", 28f);
		Ship7D.Invoke("Ship7DGo", 28f);
		Ship4A.Invoke("Ship4AGo", 30f);
		Ship8A.Invoke("Ship8AGo", 30f);
	
		
		// Second wave: bursts of three ships one second apart every five seconds from 35 s to 72
		// s, with ship numbers running 1 to 8 three times.
		Ship1D2.Invoke("Ship1DGo", 35f);
		Ship2B2.Invoke("Ship2BGo", 36f);
		Ship3A2.Invoke("Ship3AGo", 37f);
		Ship4D2.Invoke("Ship4DGo", 40f);
		Ship5B2.Invoke("Ship5BGo", 41f);
		Ship6A2.Invoke("Ship6AGo", 42f);
		Ship7D2.Invoke("Ship7DGo", 45f);
		Ship8B2.Invoke("Ship8BGo", 46f);
		Ship1A2.Invoke("Ship1AGo", 47f);
		Ship2D2.Invoke("Ship2DGo", 50f);
		Ship3B2.Invoke("Ship3BGo", 51f);
		Ship4A2.Invoke("Ship4AGo", 52f);
		Ship5D2.Invoke("Ship5DGo", 55f);
		Ship6B2.Invoke("Ship6BGo", 56f);
		Ship7A2.Invoke("Ship7AGo", 57f);
		Ship8D2.Invoke("Ship8DGo", 60f);
		Ship1B2.Invoke("Ship1BGo", 61f);
		Ship2A2.Invoke("Ship2AGo", 62f);
		Ship3D2.Invoke("Ship3DGo", 65f);
		Ship4B2.Invoke("Ship4BGo", 66f);
		Ship5A2.Invoke("Ship5AGo", 67f);
		Ship6D2.Invoke("Ship6DGo", 70f);
		Ship7B2.Invoke("Ship7BGo", 71f);
		Ship8A2.Invoke("Ship8AGo", 72f);
		// Two third instances close the schedule together at 75 s.
		Ship1D3.Invoke("Ship1DGo", 75f);
		Ship5D3.Invoke("Ship5DGo", 75f);
	}
	
	void Countdown() {

		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");

		Invoke ("Fly", 2.5f);
	}
	
	void Fly() {

		// Playback depends on "Music"; muting is handled separately every frame from "LevelMusic".
		if (PlayerPrefs.GetInt ("Music") == 1) {
			audio.Play();
		}

		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
	}
	
	void Update() {

		// Polled each frame, so pref changes show on the next frame.
		if (PlayerPrefs.GetInt ("LevelMusic") == 0) {
			audio.mute = true;
		}else {
			audio.mute = false;
		}

		// Grid visibility also decides below whether a win adds to "GridCount".
		if (PlayerPrefs.GetInt ("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}

		// The animator parameters mirror the pref and fields every frame, so nothing else must
		// push them.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		
		// This block repeats on every frame in which "ShipNum" stays below 1.
		if (PlayerPrefs.GetInt ("ShipNum") < 1) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);
			Invoke ("LevelEnd", 0f);
		}
		
		// Needs the press frame, the stored win and an enabled prompt; clearing TouchEnabled first
		// stops a later click counting again.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled == true) {
			TouchEnabled = false;
			// Cancels pending Touch calls so the prompt stays off once the player has clicked.
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);

			// A win with the grid hidden adds one to "GridCount".
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);
			}

			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");
			// A short wait lets the fade-out begin before the scene loads.
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// A Touch call at 6.5 s is always queued; lower ratings also queue one at 6 s or 5.5 s.
	/// </summary>
	void LevelEnd() {
		Invoke ("Touch", 6.5f);
		
		// Checked in order over overlapping ranges: Health 70 gives 3 stars, 40 gives 2, 10 gives
		// 1, and 0 or below leaves Stars at 0.
		if (Head.Health > 65) {
			Stars = 3;
			// The three-star result overwrites the saved best and sets its own flag.
			PlayerPrefs.SetInt ("Stars24", 3);
			PlayerPrefs.SetInt ("3Stars24", 1);
		}else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke ("Touch", 6f);
			
			// Only raised, never lowered, so a better earlier result survives.
			if (PlayerPrefs.GetInt ("Stars24") < 2) {
				PlayerPrefs.SetInt ("Stars24", 2);
			}
		}else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			
			if (PlayerPrefs.GetInt ("Stars24") < 1) {
				PlayerPrefs.SetInt ("Stars24", 1);
			}
		}
	}
	
	/// <summary>
	/// Sets time back to normal speed.
	/// </summary>
	void Resume() {
		Time.timeScale = 1.0f;
	}
	
	void Touch () {
		TouchEnabled = true;
	}
	
	void LevelMenu () {
		// Loads by build index 4, so the build order fixes the destination.
		Application.LoadLevel (4);
	}
}
