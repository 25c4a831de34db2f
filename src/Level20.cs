/*
 * Runs one timed level. Start resets the stored Victory flag, plays the fade and load intros,
 * starts a countdown and schedules each ship's launch method at a fixed delay. Update mirrors the
 * music and grid prefs every frame, feeds the victory, star and tap animators, and ends the level
 * once the stored ShipNum value falls below 1. LevelEnd then grades Head.Health into stars and
 * later enables tapping. A tap after the win fades out and loads the menu scene.
 */
using UnityEngine;

public class Level20 : MonoBehaviour {
	//GameObjects
	public GameObject Grid;
	
	/// <summary>
	/// Ships come in three groups, each with one ship of every numbered kind. Start launches a ship
	/// by calling Invoke with its kind's method name on the ship component itself, so the name
	/// string must match a method on that component.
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
	
	public Head Head;
	public Counter Counter;
	public Pause Pause;
	
	//Animators
	public Animator animFadeIN, animFadeOUT;
	public Animator animLoadIN, animLoadOUT;
	public Animator anim3, anim2, anim1;
	public Animator anim3Fly, anim2Fly, anim1Fly;
	public Animator animSmash;
	public Animator animVictory; public bool Victory;
	/// <summary>
	/// TouchEnabled gates the win-screen tap. Touch sets it and the tap clears it, so one tap
	/// starts the exit only once.
	/// </summary>
	public Animator animStar1, animStar2, animStar3; public bool TouchEnabled;
	public Animator animTap;
	
	/// <summary>
	/// Stars stays 0 until LevelEnd sets it, and Update pushes it to all three star animators every
	/// frame.
	/// </summary>
	public int Stars;
	
	void Start () {
		// PlayerPrefs persists between scenes. A Victory value of 1 left by an earlier win must be
		// cleared here, or the end check in Update would never fire.
		PlayerPrefs.SetInt("Victory", 0);
		Time.timeScale = 1f;
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown runs at 1 s and chains Fly 2.5 s later. The numbers therefore fly off at 3.5
		// s, just before the first ships launch at 4 s.
		Invoke("Countdown", 1f);
		
		// Delays are seconds of scaled game time after Start. Ships in one wave share a delay,
		// while the B waves at 14 to 17 s and 32 to 35 s are staggered one second apart.
		Ship2B3.Invoke("Ship2BGo", 4f);
		Ship7B3.Invoke("Ship7BGo", 4f);
		
		Ship1A.Invoke("Ship1AGo", 4f);
		Ship3A.Invoke("Ship3AGo", 4f);
		Ship6A.Invoke("Ship6AGo", 4f);
		Ship8A.Invoke("Ship8AGo", 4f);
		
		Ship2A.Invoke("Ship2AGo", 9f);
		Ship4A.Invoke("Ship4AGo", 9f);
		Ship5A.Invoke("Ship5AGo", 9f);
		Ship7A.Invoke("Ship7AGo", 9f);
		
		Ship1B.Invoke("Ship1BGo", 14f);
		Ship3B.Invoke("Ship3BGo", 15f);
		Ship6B.Invoke("Ship6BGo", 16f);
		Ship8B.Invoke("Ship8BGo", 17f);
		
		Ship2A2.Invoke("Ship2AGo", 22f);
		Ship4A2.Invoke("Ship4AGo", 22f);
		Ship5A2.Invoke("Ship5AGo", 22f);
		Ship7A2.Invoke("Ship7AGo", 22f);
		
		Ship1A2.Invoke("Ship1AGo", 27f);
		Ship3A2.Invoke("Ship3AGo", 27f);
		Ship6A2.Invoke("Ship6AGo", 27f);
		Ship8A2.Invoke("Ship8AGo", 27f);
		
		Ship2B.Invoke("Ship2BGo", 32f);
		Ship4B.Invoke("Ship4BGo", 33f);
		Ship5B.Invoke("Ship5BGo", 34f);
		Ship7B.Invoke("Ship7BGo", 35f);
		
		Ship1B2.Invoke("Ship1BGo", 39f);
		Ship2B2.Invoke("Ship2BGo", 39f);
		Ship3B2.Invoke("Ship3BGo", 39f);
		Ship4B2.Invoke("Ship4BGo", 39f);
		Ship5B2.Invoke("Ship5BGo", 39f);
		Ship6B2.Invoke("Ship6BGo", 39f);
		Ship7B2.Invoke("Ship7BGo", 39f);
		Ship8B2.Invoke("Ship8BGo", 39f);
		
		Ship1A3.Invoke("Ship1AGo", 42f);
		Ship2A3.Invoke("Ship2AGo", 42f);
		Ship3A3.Invoke("Ship3AGo", 42f);
		Ship4A3.Invoke("Ship4AGo", 42f);
		Ship5A3.Invoke("Ship5AGo", 42f);
		Ship6A3.Invoke("Ship6AGo", 42f);
		Ship7A3.Invoke("Ship7AGo", 42f);
		Ship8A3.Invoke("Ship8AGo", 42f);
	}
	
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}
	
	void Fly () {
		// Music starts only when the Music pref is 1. Update separately mutes the source every
		// frame while LevelMusic is 0.
		if (PlayerPrefs.GetInt("Music") == 1) {
			audio.Play ();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update () {
		// Both prefs are re-read every frame, so a change made during play takes effect on the
		// next frame.
		if (PlayerPrefs.GetInt("LevelMusic") == 0) {
			audio.mute = true;
		} else {
			audio.mute = false;
		}
		
		if (PlayerPrefs.GetInt("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		
		// The animators are driven only by these parameters, so the victory banner, stars and tap
		// prompt follow the stored flag and the fields with no explicit trigger calls.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		// Runs once when the counter empties, since it sets "Victory" and so LevelEnd is scheduled
		// only a single time.
		if (PlayerPrefs.GetInt("ShipNum") < 1 && PlayerPrefs.GetInt("Victory") == 0) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd",0f);
		}
		
		// A tap is ignored until the level is won and Touch has run. Clearing TouchEnabled and
		// cancelling pending Touch calls keeps a later Touch from re-arming the exit during the
		// fade.
		if (Input.GetMouseButtonDown (0)) {
			if (PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled) {
				TouchEnabled = false;
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				if (Grid.renderer.enabled == false) {
					// GridCount counts the wins finished with the grid hidden.
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				// The quarter-second delay lets the fade-out start before build scene 4 replaces
				// this one.
				Invoke("LevelMenu", 0.25f);
			}
		}
	}
	
	void LevelEnd () {
		// Touch is scheduled once per tier, so the earliest call wins: 6.5 s for three stars, 6 s
		// for two and 5.5 s for one. Because the ranges overlap, branch order decides the grade.
		// Health 68 passes the first test and gets three stars, 65 and 32 get two, 30 gets one,
		// and 0 or below matches no branch, which leaves Stars at 0 with only the 6.5 s Touch.
		Invoke("Touch", 6.5f);
		if (Head.Health > 65) {
			Stars = 3;
			// Three stars are always written. The lower tiers only raise the saved best, so a
			// weaker replay never lowers it.
			PlayerPrefs.SetInt("Stars20", 3);
			PlayerPrefs.SetInt("3Stars20", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6f);
			if (PlayerPrefs.GetInt("Stars20") < 2) {
				PlayerPrefs.SetInt("Stars20", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars20") < 1) {
				PlayerPrefs.SetInt("Stars20", 1);
			}
		}
	}
	
	void Touch () {
		TouchEnabled = true;
	}
	
	void LevelMenu () {
		Application.LoadLevel (4);
	}
}
