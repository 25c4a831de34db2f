/*
 * Runs one timed level: Start resets the shared win flag and the time scale, plays the intro
 * fades, queues the countdown and schedules each ship's launch method at a fixed delay from level
 * start. Update reads PlayerPrefs every frame for the music, grid and remaining-ship settings, and
 * copies the win flag, star count and tap state into animators. When the stored ship count drops
 * below 1, LevelEnd grades the run from the head's health and saves the best star count. After a
 * delay, Touch allows a tap, and that tap loads scene 4. Much of the state lives in PlayerPrefs
 * keys rather than fields, so it outlasts the scene.
 */
using UnityEngine;

public class Level17 : MonoBehaviour {

	public GameObject				Grid;
	/// <summary>
	/// Ship components whose launch methods Start schedules by name; the 2 and 3 suffixes mark
	/// further instances of the same ship type.
	/// </summary>
	public Ships1A					Ship1A;
	public Ships2A					Ship2A;
	public Ships3A					Ship3A;
	public Ships4A					Ship4A;
	public Ships5A					Ship5A;
	public Ships6A					Ship6A;
	public Ships7A					Ship7A;
	public Ships8A					Ship8A;
	public Ships1A					Ship1A2;
	public Ships2A					Ship2A2;
	public Ships3A					Ship3A2;
	public Ships4A					Ship4A2;
	public Ships5A					Ship5A2;
	public Ships6A					Ship6A2;
	public Ships7A					Ship7A2;
	public Ships8A					Ship8A2;
	public Ships1A					Ship1A3;
	public Ships2A					Ship2A3;
	public Ships3A					Ship3A3;
	public Ships4A					Ship4A3;
	public Ships5A					Ship5A3;
	public Ships6A					Ship6A3;
	public Ships7A					Ship7A3;
	public Ships8A					Ship8A3;
	public Ships1B					Ship1B;
	public Ships2B					Ship2B;
	public Ships3B					Ship3B;
	public Ships4B					Ship4B;
	public Ships5B					Ship5B;
	public Ships6B					Ship6B;
	public Ships7B					Ship7B;
	public Ships8B					Ship8B;
	public Ships1B					Ship1B2;
	public Ships2B					Ship2B2;
	public Ships3B					Ship3B2;
	public Ships4B					Ship4B2;
	public Ships5B					Ship5B2;
	public Ships6B					Ship6B2;
	public Ships7B					Ship7B2;
	public Ships8B					Ship8B2;
	public Ships1B					Ship1B3;
	public Ships2B					Ship2B3;
	public Ships3B					Ship3B3;
	public Ships4B					Ship4B3;
	public Ships5B					Ship5B3;
	public Ships6B					Ship6B3;
	public Ships7B					Ship7B3;
	public Ships8B					Ship8B3;
	public Head						Head;
	public Counter					Counter;
	public Pause					Pause;
	
	public Animator					animFadeIN;
	public Animator					animFadeOUT;
	
	public Animator					animLoadIN;
	public Animator					animLoadOUT;
	
	public Animator					anim3;
	public Animator					anim2;
	public Animator					anim1;
	
	public Animator					anim3Fly;
	public Animator					anim2Fly;
	public Animator					anim1Fly;
	
	public Animator					animSmash;
	public Animator					animVictory;
	
	public bool						Victory				= false;
	/// <summary>
	/// Turns true only through Touch and gates the tap that leaves the level; it also drives the
	/// tap prompt animator.
	/// </summary>
	public bool						TouchEnabled		= false;
	
	public Animator					animStar1;
	public Animator					animStar2;
	public Animator					animStar3;
	public Animator					animTap;
	
	/// <summary>
	/// Stays 0 until LevelEnd grades the run; Update copies it into the three star animators every
	/// frame.
	/// </summary>
	public int						Stars				= 0;
	
	
	void Start () {
		
		// The Victory key outlives the scene, so it is cleared here; otherwise an earlier win
		// would show the victory animation and arm the exit tap.
		PlayerPrefs.SetInt("Victory", 0);
		
		// Invoke delays count in scaled time, so none of the delays below advance while the time
		// scale is zero.
		Time.timeScale = 1f;
		
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		Invoke("Countdown", 1f);
		
		// Each launch is invoked by method name, with its delay counted from level start. Only the
		// delays set the order, from 4 s to 52.5 s here, and the first ship follows the 1 s
		// countdown.
		Ship5A.Invoke("Ship5AGo", 4f);
		Ship3A.Invoke("Ship3AGo", 6f);
		Ship8B.Invoke("Ship8BGo", 10f);
		Ship2A.Invoke("Ship2AGo", 8f);
		Ship4A.Invoke("Ship4AGo", 10f);
		Ship6B.Invoke("Ship6BGo", 14f);
		Ship1A.Invoke("Ship1AGo", 12f);
		Ship7A.Invoke("Ship7AGo", 14f);
		Ship3B.Invoke("Ship3BGo", 18f);
		Ship2B.Invoke("Ship2BGo", 18f);
		Ship8A.Invoke("Ship8AGo", 20f);
		Ship6A.Invoke("Ship6AGo", 18f);
		Ship4A2.Invoke("Ship4AGo", 20f);
		Ship3A2.Invoke("Ship3AGo", 22f);
		Ship1B.Invoke("Ship1BGo", 26f);
		Ship5A2.Invoke("Ship5AGo", 24f);
		Ship2A2.Invoke("Ship2AGo", 26f);
		Ship7A2.Invoke("Ship7AGo", 28f);
		Ship8A2.Invoke("Ship8AGo", 32f);
		Ship4B.Invoke("Ship4BGo", 34f);
		Ship1A2.Invoke("Ship1AGo", 32f);
		Ship6A2.Invoke("Ship6AGo", 34f);
		Ship7B.Invoke("Ship7BGo", 38f);
		Ship5B.Invoke("Ship5BGo", 38f);
		Ship2A3.Invoke("Ship2AGo", 42f);
		Ship3A3.Invoke("Ship3AGo", 42f);
		Ship6A3.Invoke("Ship6AGo", 42f);
		Ship7A3.Invoke("Ship7AGo", 42f);
		Ship4B2.Invoke("Ship4BGo", 46f);
		Ship1B2.Invoke("Ship1BGo", 46.5f);
		Ship7B2.Invoke("Ship7BGo", 50f);
		Ship3B2.Invoke("Ship3BGo", 50.5f);
		Ship6B2.Invoke("Ship6BGo", 51f);
		Ship5B2.Invoke("Ship5BGo", 51.5f);
		Ship8B2.Invoke("Ship8BGo", 52f);
		Ship2B2.Invoke("Ship2BGo", 52.5f);
	}
	
	/// <summary>
	/// Plays the 3, 2, 1 and smash clips together, then calls Fly 2.5 s later, which is 3.5 s after
	/// level start.
	/// </summary>
	void Countdown () {
		
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		
		animSmash.Play("Smash");
		
		Invoke("Fly", 2.5f);
		
	}
	
	void Fly () {
		
		if(PlayerPrefs.GetInt("Music") == 1) {
			audio.Play();
		}
		
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
		
	}
	
	void Update () {
	
		// Because these checks run every frame, a change to LevelMusic or Grid made during play
		// shows on the next frame.
		if(PlayerPrefs.GetInt("LevelMusic") == 0) {
			audio.mute = true;
		} else {
			audio.mute = false;
		}
		
		if(PlayerPrefs.GetInt("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		// Once the count is below 1, the pause button's collider is turned off so it can no longer
		// be pressed, and the win is recorded before grading.
		if(PlayerPrefs.GetInt("ShipNum") < 1) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}
		
		if(Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled) {
			TouchEnabled = false;
			// LevelEnd can queue up to three Touch calls. Cancelling the rest stops TouchEnabled
			// from turning back on during the fade-out.
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			// GridCount grows only for wins finished with the grid hidden.
			if(Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			// The 0.25 s delay gives the fade-out clips time to start before scene 4 loads.
			Invoke("LevelMenu", 0.25f);
		}
		
	}
	
	/// <summary>
	/// Grades the run from Head.Health; the ranges overlap, so the first matching branch wins. A
	/// health of 65 fails the first test and gets 2 stars, 30 gets 1 star, and 0 or less matches no
	/// branch, so Stars stays 0. Touch is always queued for 6.5 s, and lower grades queue an
	/// earlier call that enables the tap first.
	/// </summary>
	void LevelEnd () {
		
		Invoke("Touch", 6.5f);
		
		if(Head.Health > 65) {
			Stars = 3;
			// A 3-star result is always saved; the lower grades only raise the saved best.
			PlayerPrefs.SetInt("Stars17", 3);
			PlayerPrefs.SetInt("3Stars17", 1);
		} else if(Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6f);
			// For example, a saved 3 stays 3 when this run scores 2.
			if(PlayerPrefs.GetInt("Stars17") < 2) {
				PlayerPrefs.SetInt("Stars17", 2);
			}
		} else if(Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke("Touch", 5.5f);
			if(PlayerPrefs.GetInt("Stars17") < 1) {
				PlayerPrefs.SetInt("Stars17", 1);
			}
		}
		
	}
	
	void Touch () {
		
		TouchEnabled = true;
		
	}
	
	void LevelMenu () {
		Application.LoadLevel(4);
	}
	
}
