/*
 * Same flow as the other numbered levels, with a different launch timetable and the Stars40 and
 * 3Stars40 keys. Start resets Victory, plays the intro and schedules each ship with Invoke. Update
 * reads PlayerPrefs each frame for music, grid and ship count. When fewer than one ship remains,
 * it disables the pause button and calls LevelEnd, which grades Head.Health into stars and times
 * when Touch allows a tap. The tap adds to WinCount, and to GridCount when the grid is hidden,
 * then fades out and loads scene 4.
 */
using UnityEngine;

public class Level40 : MonoBehaviour {

	public GameObject Grid;

	/// <summary>
	/// Three fields per ship type let one type launch up to three times; the schedule in Start
	/// picks which fields are used.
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
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	/// <summary>
	/// The star grade from LevelEnd, sent to the star animators every frame in Update.
	/// </summary>
	public int Stars;
	
	
	void Start () {
		// Basic Settings //
		PlayerPrefs.SetInt("Victory", 0);
		// Scheduled launches use scaled time, so timeScale must be 1 for the timetable below to
		// advance.
		Time.timeScale = 1f;
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// -------------- //
		
		// Wave Pattern //
		Invoke ("Countdown", 1);															
		
		
		// The first wave launches at 4 s, after Countdown (1 s) and Fly (3.5 s) have run.
		Ship2A3.Invoke ("Ship2AGo", 4);
		Ship3A3.Invoke ("Ship3AGo", 4);
		Ship6A3.Invoke ("Ship6AGo", 4);
		Ship7A3.Invoke ("Ship7AGo", 4);
		
		Ship1C.Invoke ("Ship1CGo", 7);
		Ship4C.Invoke ("Ship4CGo", 7);
		Ship5C.Invoke ("Ship5CGo", 7);
		Ship8C.Invoke ("Ship8CGo", 7);
		
		Ship3D.Invoke ("Ship3DGo", 12);
		Ship4D.Invoke ("Ship4DGo", 12);
		
		Ship5B.Invoke ("Ship5BGo", 15);
		Ship6B.Invoke ("Ship6BGo", 15);
		Ship2C.Invoke ("Ship2CGo", 17);
		Ship3C.Invoke ("Ship3CGo", 17);
		Ship6C.Invoke ("Ship6CGo", 17);
		Ship7C.Invoke ("Ship7CGo", 17);
		
		Ship3A.Invoke ("Ship3AGo", 23);
		Ship4A.Invoke ("Ship4AGo", 23);
		Ship5A.Invoke ("Ship5AGo", 26);
		Ship6A.Invoke ("Ship6AGo", 26);
		
		Ship1D.Invoke ("Ship1DGo", 29);
		Ship2D.Invoke ("Ship2DGo", 29);
		
		Ship7B.Invoke ("Ship7BGo", 32);
		Ship8B.Invoke ("Ship8BGo", 32);
		Ship1A.Invoke ("Ship1AGo", 35);
		Ship2A.Invoke ("Ship2AGo", 35);
		Ship7A.Invoke ("Ship7AGo", 35);
		Ship8A.Invoke ("Ship8AGo", 35);
		
		Ship3B.Invoke ("Ship3BGo", 39);
		Ship4B.Invoke ("Ship4BGo", 39);
		Ship5D.Invoke ("Ship5DGo", 40);
		Ship6D.Invoke ("Ship6DGo", 40);

		Ship2C2.Invoke ("Ship2CGo", 45);
		Ship3C2.Invoke ("Ship3CGo", 45);
		Ship7D.Invoke ("Ship7DGo", 48);
		Ship8D.Invoke ("Ship8DGo", 48);
		
		Ship1B.Invoke ("Ship1BGo", 50);
		Ship2B.Invoke ("Ship2BGo", 50);
		
		Ship6C2.Invoke ("Ship6CGo", 54);
		Ship7C2.Invoke ("Ship7CGo", 54);
		
		Ship1A2.Invoke ("Ship1AGo", 60);
		Ship4A2.Invoke ("Ship4AGo", 60);
		Ship5A2.Invoke ("Ship5AGo", 60);
		Ship8A2.Invoke ("Ship8AGo", 60);

		Ship2C3.Invoke ("Ship2CGo", 64);
		Ship3C3.Invoke ("Ship3CGo", 64);
		Ship6C3.Invoke ("Ship6CGo", 64);
		Ship7C3.Invoke ("Ship7CGo", 64);
		
		// All eight D2 instances launch together at 72 s.
		Ship1D2.Invoke ("Ship1DGo", 72);
		Ship2D2.Invoke ("Ship2DGo", 72);
		Ship3D2.Invoke ("Ship3DGo", 72);
		Ship4D2.Invoke ("Ship4DGo", 72);
		Ship5D2.Invoke ("Ship5DGo", 72);
		Ship6D2.Invoke ("Ship6DGo", 72);
		Ship7D2.Invoke ("Ship7DGo", 72);
		Ship8D2.Invoke ("Ship8DGo", 72);
		
		Ship1C2.Invoke ("Ship1CGo", 78);
		Ship4C2.Invoke ("Ship4CGo", 78);
		
		Ship5B2.Invoke ("Ship5BGo", 82);
		Ship6B2.Invoke ("Ship6BGo", 82);
		Ship7B2.Invoke ("Ship7BGo", 82);
		Ship8B2.Invoke ("Ship8BGo", 82);

		Ship2A2.Invoke ("Ship2AGo", 85);
		Ship3A2.Invoke ("Ship3AGo", 85);
		Ship6A2.Invoke ("Ship6AGo", 87);
		Ship7A2.Invoke ("Ship7AGo", 87);
		
		Ship5C2.Invoke ("Ship5CGo", 89);
		Ship8C2.Invoke ("Ship8CGo", 89);
		
		Ship1B2.Invoke ("Ship1BGo", 95);
		Ship2B2.Invoke ("Ship2BGo", 95);
		Ship3B2.Invoke ("Ship3BGo", 95);
		Ship4B2.Invoke ("Ship4BGo", 95);
		
		// The last wave launches at 98 s.
		Ship5C3.Invoke ("Ship5CGo", 98);
		Ship8C3.Invoke ("Ship8CGo", 98);
		Ship1C3.Invoke ("Ship1CGo", 98);
		Ship4C3.Invoke ("Ship4CGo", 98);
		// ------------- //
	}
	
	
	/// <summary>
	/// The countdown clips play together; Fly follows 2.5 s later.
	/// </summary>
	void Countdown() {
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");
		Invoke ("Fly", 2.5f);
	}
	
	/// <summary>
	/// Playback starts only if the Music key equals 1.
	/// </summary>
	void Fly() {
		if (PlayerPrefs.GetInt("Music") == 1) {
			audio.Play ();
		}
		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
	}
	
	
	/// <summary>
	/// Preferences are polled every frame, so toggles take effect mid-level.
	/// </summary>
	void Update () {
		// Level Music //
		if (PlayerPrefs.GetInt("LevelMusic") == 0) {
			audio.mute = true;
		} else {
			audio.mute = false;
		}
		// ----------- //
		
		// Grid On/Off //
		if (PlayerPrefs.GetInt("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		// ------- //
		
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		// Stars starts at its inspector value and only changes in LevelEnd.
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		
		// Runs once when no ships are left; Victory is set inside, so later frames skip it.
		if (PlayerPrefs.GetInt("ShipNum") < 1 && PlayerPrefs.GetInt("Victory") == 0) {
			// Disabling the pause collider keeps the victory screen from being paused; Resume
			// turns it back on.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke ("LevelEnd", 0);
		}
		
		// A tap counts only after Victory is 1 and Touch has set TouchEnabled.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) {
			TouchEnabled = false;
			// Removes a still-pending Touch, so input cannot come back after the first tap and add
			// to WinCount again.
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			
			// GridCount goes up only for wins with the grid hidden.
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	
	void LevelEnd() {
		// Touch is always scheduled at 6.5 s; the 2- and 1-star branches add an earlier one.
		Invoke ("Touch", 6.5f);
		
		// For example, Health 50 fails the first test and passes 30 < 50 < 70, so Stars is 2 and a
		// tap becomes possible at 6 s.
		if (Head.Health > 65) {
			Stars = 3;
			PlayerPrefs.SetInt("Stars40", 3);
			PlayerPrefs.SetInt ("3Stars40", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6f);
			// A lower grade never replaces a higher saved Stars40.
			if(PlayerPrefs.GetInt("Stars40") < 2) {
				PlayerPrefs.SetInt ("Stars40", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			if(PlayerPrefs.GetInt("Stars40") < 1) {
				PlayerPrefs.SetInt ("Stars40", 1);
			}
		}
	}
	
	/// <summary>
	/// Restores normal time and re-enables the pause button's collider.
	/// </summary>
	void Resume() {
		Time.timeScale = 1f;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	void Touch() {
		TouchEnabled = true;
	}
	
	/// <summary>
	/// Loads build scene index 4 after the fade-out has started.
	/// </summary>
	void LevelMenu() {
		Application.LoadLevel(4);
	}
}
