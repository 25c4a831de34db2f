/*
 * Runs one timed level in the same way as the others. Start resets the Victory pref and full time
 * scale, plays the intros and schedules A, B and D ship launches from 4 s to 75 s. Update mirrors
 * the music and grid prefs and feeds the animators. It then ends the level when the ShipNum pref
 * drops below 1, after which LevelEnd grades Head.Health into stars saved under the Stars22 keys,
 * and a tap fades out to build scene 4.
 */
using UnityEngine;

public class Level22 : MonoBehaviour {
	//GameObjects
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
		// Victory persists in PlayerPrefs between scenes and must be reset here, or the end check
		// would never fire in this level.
		PlayerPrefs.SetInt("Victory", 0);
		// Full time scale is set here because every scheduled launch and the countdown run on
		// scaled time.
		Time.timeScale = 1f;
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown at 1 s chains Fly at 3.5 s, just ahead of the first launches at 4 s.
		Invoke("Countdown", 1f);
		
		Ship3A.Invoke("Ship3AGo", 4f);
		Ship7A.Invoke("Ship7AGo", 4f);
		
		Ship2D.Invoke("Ship2DGo", 7f);
		Ship6D.Invoke("Ship6DGo", 7f);
		
		// These four B launches are staggered one second apart, from 10 s to 13 s.
		Ship4B.Invoke("Ship4BGo", 10f);
		Ship5B.Invoke("Ship5BGo", 11f);
		Ship1B.Invoke("Ship1BGo", 12f);
		Ship8B.Invoke("Ship8BGo", 13f);
		
		Ship1A.Invoke("Ship1AGo", 16f);
		Ship5A.Invoke("Ship5AGo", 16f);
		
		Ship7B.Invoke("Ship7BGo", 20f);
		
		Ship7B.Invoke("Ship7BGo", 21f);

		Ship2B.Invoke("Ship2BGo", 22f);
		Ship3B.Invoke("Ship3BGo", 23f);
		Ship6B.Invoke("Ship6BGo", 24f);
		
		// The D pair and the A pair at 28 s share one delay, so four ships launch together.
		Ship4D.Invoke("Ship4DGo", 28f);
		Ship8D.Invoke("Ship8DGo", 28f);
		
		Ship2A.Invoke("Ship2AGo", 28f);
		Ship6A.Invoke("Ship6AGo", 28f);
		
		Ship4A.Invoke("Ship4AGo", 34f);
		Ship8A.Invoke("Ship8AGo", 36f);
		
		Ship3D.Invoke("Ship3DGo", 38f);
		Ship7D.Invoke("Ship7DGo", 39f);
		Ship1D.Invoke("Ship1DGo", 40f);
		Ship5D.Invoke("Ship5DGo", 41f);
		
		Ship6B2.Invoke("Ship6BGo", 45f);
		Ship7B2.Invoke("Ship7BGo", 45f);
		
		Ship1A2.Invoke("Ship1AGo", 47f);
		Ship4A2.Invoke("Ship4AGo", 47f);
		
		Ship6D2.Invoke("Ship6DGo", 50f);
		Ship2D2.Invoke("Ship2DGo", 50f);

		Ship8B2.Invoke("Ship8BGo", 53f);
		Ship5B2.Invoke("Ship5BGo", 53f);
		
		Ship2A2.Invoke("Ship2AGo", 56f);
		Ship3A2.Invoke("Ship3AGo", 56f);
		
		Ship1B2.Invoke("Ship1BGo", 60f);
		Ship4B2.Invoke("Ship4BGo", 60f);
		
		Ship3D2.Invoke("Ship3DGo", 65f);
		Ship7D2.Invoke("Ship7DGo", 65f);
		
		Ship5A2.Invoke("Ship5AGo", 68f);
		Ship8A2.Invoke("Ship8AGo", 68f);
		
		Ship6A2.Invoke("Ship6AGo", 72f);
		Ship7A2.Invoke("Ship7AGo", 72f);
		Ship2B2.Invoke("Ship2BGo", 72f);
		Ship3B2.Invoke("Ship3BGo", 72f);
		
		Ship1D2.Invoke("Ship1DGo", 75f);
		Ship5D2.Invoke("Ship5DGo", 75f);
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
		// Re-reading these prefs every frame lets a change made during play apply on the next
		// frame.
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
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		// Runs once when the counter empties, since Victory is set to 1 here and only cleared in
		// Start.
		if (PlayerPrefs.GetInt("ShipNum") < 1 && PlayerPrefs.GetInt("Victory") == 0) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd",0f);
		}
		
		if (Input.GetMouseButtonDown (0)) {
			// Clearing TouchEnabled and cancelling pending Touch calls stops a later Touch from
			// re-arming the exit while the fade plays.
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
				Invoke("LevelMenu", 0.25f);
			}
		}
	}
	
	void LevelEnd () {
		// Because the ranges overlap, the first matching branch wins. Health 68 gets three stars,
		// 50 gets two, 30 gets one, and 0 or below gets none. Touch then fires at the earliest
		// scheduled delay: 6.5, 6 or 5.5 s.
		Invoke("Touch", 6.5f);
		if (Head.Health > 65) {
			Stars = 3;
			PlayerPrefs.SetInt("Stars22", 3);
			// Three stars are always saved. The two- and one-star branches only raise a lower
			// saved best.
			PlayerPrefs.SetInt("3Stars22", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6f);
			if (PlayerPrefs.GetInt("Stars22") < 2) {
				PlayerPrefs.SetInt("Stars22", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars22") < 1) {
				PlayerPrefs.SetInt("Stars22", 1);
			}
		}
	}

	/// <summary>
	/// This restores full game speed but, unlike the Resume in Level21, leaves the pause button's
	/// collider unchanged.
	/// </summary>
	void Resume () {
		Time.timeScale = 1f;
	}
	
	void Touch () {
		TouchEnabled = true;
	}
	
	void LevelMenu () {
		// This loads build scene 4, 0.25 s after the win tap starts the fade-out.
		Application.LoadLevel (4);
	}
}
