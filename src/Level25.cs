/*
 * Drives one wave-defense level from load to exit. Start clears the stored win, fades in,
 * schedules the countdown and queues every ship launch by delay. Countdown leads to Fly, which may
 * start the music. On every frame Update copies PlayerPrefs values into the audio source, the grid
 * renderer and the result animators, and it starts the end sequence once "ShipNum" drops below 1.
 * LevelEnd rates the run from Head.Health and stores the best rating, then Touch enables the
 * single click that counts the win and loads scene 4.
 */
using UnityEngine;

public class Level25 : MonoBehaviour {

	public GameObject Grid;

	/// <summary>
	/// Inspector references; Start triggers each by method name.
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
	/// Extra instances of the same ship classes, launched with the same method names as the first
	/// set.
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
	/// LevelEnd reads Head.Health; Pause exposes the button disabled on victory.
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
	/// Stays false until a scheduled Touch runs; the click that leaves the level sets it back to
	/// false.
	/// </summary>
	public bool TouchEnabled = false;

	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;

	public Animator animTap;
	public Animator animTap2;
	/// <summary>
	/// Zero until LevelEnd assigns 1 to 3; Update copies it to the star animators.
	/// </summary>
	public int Stars;

	void Start () {

		// Cleared so a win stored earlier does not end this level at once.
		PlayerPrefs.SetInt ("Victory", 0);

		// Normal time, in case a previous scene left it stopped.
		Time.timeScale = 1.0f;
		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		// The countdown begins at 1 s and Fly follows at 3.5 s.
		Invoke ("Countdown", 1f);

		// Invoke runs the named method on that ship component after the delay; the name must exist
		// on its class. The first wave sends four ships at 4, 6, 10 and 13 s.
		Ship2D.Invoke("Ship2DGo", 4f);
		Ship4D.Invoke("Ship4DGo", 4f);
		Ship5D.Invoke("Ship5DGo", 4f);
		Ship7D.Invoke("Ship7DGo", 4f);

		Ship1B.Invoke("Ship1BGo", 6f);
		Ship3B.Invoke("Ship3BGo", 6f);
		Ship6B.Invoke("Ship6BGo", 6f);
		Ship8B.Invoke("Ship8BGo", 6f);

		Ship2A.Invoke("Ship2AGo", 10f);
		Ship4A.Invoke("Ship4AGo", 10f);
		Ship5A.Invoke("Ship5AGo", 10f);
		Ship7A.Invoke("Ship7AGo", 10f);

		Ship1D.Invoke("Ship1DGo", 13f);
		Ship3D.Invoke("Ship3DGo", 13f);
		Ship6D.Invoke("Ship6DGo", 13f);
		Ship8D.Invoke("Ship8DGo", 13f);

		Ship2B.Invoke("Ship2BGo", 18f);
		Ship4B.Invoke("Ship4BGo", 18f);
		Ship5B.Invoke("Ship5BGo", 18f);
		Ship7B.Invoke("Ship7BGo", 18f);
		
		// Eight ships leave together at 18 s: these four plus the four above.
		Ship1A.Invoke("Ship1AGo", 18f);
		Ship3A.Invoke("Ship3AGo", 18f);
		Ship6A.Invoke("Ship6AGo", 18f);
		Ship8A.Invoke("Ship8AGo", 18f);

		// Second wave: the "2" instances in fours at 25, 27, 31 and 34 s, then all eight remaining
		// at 39 s.
		Ship1D2.Invoke("Ship1DGo", 25f);
		Ship2D2.Invoke("Ship2DGo", 25f);
		Ship5D2.Invoke("Ship5DGo", 25f);
		Ship6D2.Invoke("Ship6DGo", 25f);
		
		Ship3B2.Invoke("Ship3BGo", 27f);
		Ship4B2.Invoke("Ship4BGo", 27f);
		Ship7B2.Invoke("Ship7BGo", 27f);
		Ship8B2.Invoke("Ship8BGo", 27f);

		Ship1A2.Invoke("Ship1AGo", 31f);
		Ship2A2.Invoke("Ship2AGo", 31f);
		Ship5A2.Invoke("Ship5AGo", 31f);
		Ship6A2.Invoke("Ship6AGo", 31f);

		Ship3D2.Invoke("Ship3DGo", 34f);
		Ship4D2.Invoke("Ship4DGo", 34f);
		Ship7D2.Invoke("Ship7DGo", 34f);
		Ship8D2.Invoke("Ship8DGo", 34f);

		Ship1B2.Invoke("Ship1BGo", 39f);
		Ship2B2.Invoke("Ship2BGo", 39f);
		Ship5B2.Invoke("Ship5BGo", 39f);
		Ship6B2.Invoke("Ship6BGo", 39f);
		Ship3A2.Invoke("Ship3AGo", 39f);
		Ship4A2.Invoke("Ship4AGo", 39f);
		Ship7A2.Invoke("Ship7AGo", 39f);
		Ship8A2.Invoke("Ship8AGo", 39f);
		
		// Four third instances finish the schedule at 45 s.
		Ship1D3.Invoke("Ship1DGo", 45f);
		Ship4D3.Invoke("Ship4DGo", 45f);
		Ship5D3.Invoke("Ship5DGo", 45f);
		Ship8D3.Invoke("Ship8DGo", 45f);
	}
	
	void Countdown() {
		
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");
		
		Invoke ("Fly", 2.5f);
	}
	
	void Fly() {
		
		// The "Music" pref decides playback; "LevelMusic" controls muting in Update.
		if (PlayerPrefs.GetInt ("Music") == 1) {
			audio.Play();
		}
		
		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
	}
	
	void Update() {
		
		// Read each frame, so changing the pref mutes or unmutes on the next frame.
		if (PlayerPrefs.GetInt ("LevelMusic") == 0) {
			audio.mute = true;
		}else {
			audio.mute = false;
		}

		// Grid visibility follows the pref and is checked again below for "GridCount".
		if (PlayerPrefs.GetInt ("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}

		// The animators take their values from prefs and fields each frame rather than on events.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		
		// Runs on every frame in which "ShipNum" is below 1, not just the first.
		if (PlayerPrefs.GetInt ("ShipNum") < 1) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);
			Invoke ("LevelEnd", 0f);
		}
		
		// All three must hold on the press frame; TouchEnabled is cleared at once so the win
		// counts one time.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled == true) {
			TouchEnabled = false;
			// Removes queued Touch calls so the prompt stays off during the fade.
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);

			// Counts wins played with the grid hidden.
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);
			}

			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");
			// 0.25 s lets the fade-out start before scene 4 replaces this one.
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// Touch is always queued at 6.5 s; two- and one-star results also queue it at 6 s or 5.5 s.
	/// </summary>
	void LevelEnd() {
		Invoke ("Touch", 6.5f);
		
		// Overlapping bounds resolve by order: Health 66 gives 3 stars, 35 gives 2, 31 gives 2, 30
		// gives 1, and 0 or below gives none.
		if (Head.Health > 65) {
			Stars = 3;
			// The top result always overwrites the saved best and sets its separate flag.
			PlayerPrefs.SetInt ("Stars25", 3);
			PlayerPrefs.SetInt ("3Stars25", 1);
		}else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke ("Touch", 6f);
			
			// Raises the saved rating only, keeping any higher earlier result.
			if (PlayerPrefs.GetInt ("Stars25") < 2) {
				PlayerPrefs.SetInt ("Stars25", 2);
			}
		}else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			
			if (PlayerPrefs.GetInt ("Stars25") < 1) {
				PlayerPrefs.SetInt ("Stars25", 1);
			}
		}
	}
	
	/// <summary>
	/// Puts time back to normal speed.
	/// </summary>
	void Resume() {
		Time.timeScale = 1.0f;
	}
	
	void Touch () {
		TouchEnabled = true;
	}
	
	void LevelMenu () {
		// Scene 4 by build index; changing the build order changes the target.
		Application.LoadLevel (4);
	}
}
