/*
 * Runs a level with the same countdown, launch schedule, win check and star grading as the other
 * levels, plus a one-time intro card for the D ships. On a play where the ShipDseen pref is 0,
 * SLogoD freezes time 6 s in and shows the card. A tap then plays a sound, hides the card and sets
 * a very slow time scale, and Resume restores full speed and the pause button shortly after.
 * Launches, grading and the exit tap otherwise follow the same shared Victory and ShipNum prefs.
 */
using UnityEngine;

public class Level21 : MonoBehaviour {
	//GameObjects
	public GameObject Grid;
	public GameObject ShipDlogo;
	/// <summary>
	/// LogoD drives the logo animator and marks the card as showing. It and TouchEnabled together
	/// gate the dismiss tap.
	/// </summary>
	public Animator animLogoD; public bool LogoD;
	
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
	
	//Animators
	public Animator animFadeIN, animFadeOUT;
	public Animator animLoadIN, animLoadOUT;
	public Animator anim3, anim2, anim1;
	public Animator anim3Fly, anim2Fly, anim1Fly;
	public Animator animSmash;
	public Animator animVictory; public bool Victory;
	public Animator animStar1, animStar2, animStar3; public bool TouchEnabled;
	public Animator animTap, animTap2;
	
	public int Stars;
	
	void Start () {
		// PlayerPrefs keeps Victory across scenes, so it is cleared here for the end check in
		// Update to fire.
		PlayerPrefs.SetInt("Victory", 0);
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		Invoke("Countdown", 1f);
		
		// Touch is scheduled alongside the card so the dismiss tap is accepted once both have run.
		// SLogoD sets ShipDseen, so later plays skip the card.
		if (PlayerPrefs.GetInt("ShipDseen") == 0) {
			Invoke("SLogoD",6f);
			Invoke("Touch",6f);
		}

		// Delays are scaled game time. The freeze at 6 s therefore holds back every later launch
		// until Resume restores full speed.
		Ship7D.Invoke("Ship7DGo", 4f);
		Ship2D.Invoke("Ship2DGo", 6f);
		
		Ship3A3.Invoke("Ship3AGo", 8f);
		Ship6A3.Invoke("Ship6AGo", 10f);
		
		Ship2A3.Invoke("Ship2AGo", 12f);
		Ship7A3.Invoke("Ship7AGo", 12f);
		
		Ship3D.Invoke("Ship3DGo", 16f);
		Ship6D.Invoke("Ship6DGo", 16f);
		
		Ship1B.Invoke("Ship1BGo", 18f);
		Ship4B.Invoke("Ship4BGo", 18f);
		Ship5B.Invoke("Ship5BGo", 18f);
		Ship8B.Invoke("Ship8BGo", 18f);
		
		Ship1A.Invoke("Ship1AGo", 20f);
		Ship4A.Invoke("Ship4AGo", 20f);
		Ship5A.Invoke("Ship5AGo", 20f);
		Ship8A.Invoke("Ship8AGo", 20f);
		
		Ship2B.Invoke("Ship2BGo", 25f);
		Ship3B.Invoke("Ship3BGo", 25f);
		Ship6B.Invoke("Ship6BGo", 25f);
		Ship7B.Invoke("Ship7BGo", 25f);
		
		Ship2A.Invoke("Ship2AGo", 30f);
		Ship7A.Invoke("Ship7AGo", 30f);

		Ship3B2.Invoke("Ship3BGo", 33f);
		Ship6B2.Invoke("Ship6BGo", 33f);

		Ship3A.Invoke("Ship3AGo", 36f);
		Ship6A.Invoke("Ship6AGo", 36f);

		Ship2B2.Invoke("Ship2BGo", 39f);
		Ship7B2.Invoke("Ship7BGo", 39f);

		Ship1A2.Invoke("Ship1AGo", 40f);
		Ship8A2.Invoke("Ship8AGo", 40f);
		
		Ship2A2.Invoke("Ship2AGo", 45f);
		Ship7A2.Invoke("Ship7AGo", 45f);
		
		Ship3A2.Invoke("Ship3AGo", 47f);
		Ship6A2.Invoke("Ship6AGo", 47f);
		
		Ship4A2.Invoke("Ship4AGo", 49f);
		Ship5A2.Invoke("Ship5AGo", 49f);
		
		Ship1B2.Invoke("Ship1BGo", 55f);
		Ship8B2.Invoke("Ship8BGo", 55f);
		
		Ship4D.Invoke("Ship4DGo", 57f);
		Ship5D.Invoke("Ship5DGo", 57f);
		
		Ship1D.Invoke("Ship1DGo", 59f);
		Ship8D.Invoke("Ship8DGo", 59f);
		
		Ship4B2.Invoke("Ship4BGo", 61f);
		Ship5B2.Invoke("Ship5BGo", 61f);
	}
	
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}
	
	void Fly () {
		if (PlayerPrefs.GetInt("Music") == 1) {
			audio.Play ();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update () {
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
		
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		// The card's visibility follows LogoD every frame, so clearing the field on the dismiss
		// tap is enough to hide it.
		animLogoD.SetBool("LogoD", LogoD);
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
		// Both tap prompts share TouchEnabled, so whichever is on screen appears once Touch runs.
		animTap2.SetBool("TouchEnabled", TouchEnabled);
		
		// Runs once when the counter empties, since Victory is set to 1 here and only cleared in
		// Start.
		if (PlayerPrefs.GetInt("ShipNum") < 1 && PlayerPrefs.GetInt("Victory") == 0) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd",0f);
		}
		
		if (Input.GetMouseButtonDown (0)) {
			// The win tap runs only after the stored Victory flag is 1 and Touch has re-armed
			// input, following the same rules as the level flow above.
			if (PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled) {
				TouchEnabled = false;
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				if (Grid.renderer.enabled == false) {
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				Invoke("LevelMenu", 0.25f);
			} 
			// If the win block ran first in this frame, it has already cleared TouchEnabled, so
			// one tap never both exits and dismisses the card.
			if (LogoD && TouchEnabled) {
					if (PlayerPrefs.GetInt("Sound") == 1)
						Pause.audio.Play();
					LogoD = false;
					TouchEnabled = false;
					// Update keeps running at any time scale, so the tap is seen while frozen.
					// Resume's 0.007 s delay is scaled time, which is about 0.7 s of real time at
					// scale 0.01 (0.007 / 0.01).
					Time.timeScale = 0.01f;
					Invoke("Resume",0.007f);
			}
		}
	}
	
	void LevelEnd () {
		// Grading matches the other levels but is saved under the Stars21 keys. Health 66 gets
		// three stars, 50 gets two and 10 gets one. The earliest scheduled Touch enables the exit
		// tap.
		Invoke("Touch", 6.5f);
		if (Head.Health > 65) {
			Stars = 3;
			PlayerPrefs.SetInt("Stars21", 3);
			PlayerPrefs.SetInt("3Stars21", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6f);
			if (PlayerPrefs.GetInt("Stars21") < 2) {
				PlayerPrefs.SetInt("Stars21", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars21") < 1) {
				PlayerPrefs.SetInt("Stars21", 1);
			}
		}
	}
	
	void SLogoD () {
		// The pause button's collider stays off while the card is shown, and Resume turns it back
		// on.
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt("ShipDseen",1);
		// A time scale of 0 stops scaled Invokes, so every pending launch waits for the dismiss
		// tap and Resume.
		Time.timeScale = 0;
		LogoD = true;
	}
	
	void Resume () {
		Time.timeScale = 1f;
		// This re-enables the pause button that SLogoD disabled, making the game pausable again
		// after the card.
		Pause.btnPause.collider2D.enabled = true;
	}
	
	void Touch () {
		TouchEnabled = true;
	}
	
	void LevelMenu () {
		// This loads build scene 4 after the fade-out has had its quarter second.
		Application.LoadLevel (4);
	}
}
