/*
 * Runs one timed level whose ships launch in waves of four. Start clears the stored win flag and
 * restores normal time, plays the intro fades, queues the countdown and schedules each launch by
 * delay. Update applies music and grid settings from PlayerPrefs every frame and passes the win
 * flag, star count and tap state to animators. When the stored ship count first falls below 1,
 * LevelEnd grades the run from the head's health and keeps the best star count per level. A tap
 * after Touch fades out and loads scene 4.
 */
using UnityEngine;

public class Level19 : MonoBehaviour {

	public GameObject				Grid;
	/// <summary>
	/// Ship components started by name from Start; the 2 and 3 suffixes are further instances of
	/// the same ship type.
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
	
	/// <summary>
	/// Latches true at the end of the level so the end block in Update runs only once; nothing
	/// resets it while the scene stays loaded.
	/// </summary>
	public bool						Victory				= false;
	/// <summary>
	/// Set only by Touch; a tap is ignored until then and is turned back off as soon as one is
	/// accepted.
	/// </summary>
	public bool						TouchEnabled		= false;
	
	public Animator					animStar1;
	public Animator					animStar2;
	public Animator					animStar3;
	public Animator					animTap;
	
	/// <summary>
	/// Zero until LevelEnd scores 1 to 3 stars, which the star animators then read.
	/// </summary>
	public int						Stars				= 0;
	
	
	void Start () {
		
		// Clearing the persisted Victory key keeps a previous level's win from showing here or
		// arming the exit tap.
		PlayerPrefs.SetInt("Victory", 0);
		
		// Every delay scheduled below counts in scaled time, so a time scale left at zero would
		// freeze the whole schedule.
		Time.timeScale = 1f;
		
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		Invoke("Countdown", 1f);
		
		// Waves switch between A and B types, with A at 4, 15, 26, 37 and 48 s and B at 11, 22,
		// 33, 44 and 52 s. Gaps are 7 s then 4 s, except for the last 4 s gap before 52 s. The
		// first wave follows the countdown that starts at 1 s.
		Ship1A.Invoke("Ship1AGo", 4f);
		Ship3A.Invoke("Ship3AGo", 4f);
		Ship5A.Invoke("Ship5AGo", 4f);
		Ship7A.Invoke("Ship7AGo", 4f);

		Ship2B.Invoke("Ship2BGo", 11f);
		Ship4B.Invoke("Ship4BGo", 11f);
		Ship6B.Invoke("Ship6BGo", 11f);
		Ship8B.Invoke("Ship8BGo", 11f);
		
		Ship2A.Invoke("Ship2AGo", 15f);
		Ship4A.Invoke("Ship4AGo", 15f);
		Ship6A.Invoke("Ship6AGo", 15f);
		Ship8A.Invoke("Ship8AGo", 15f);
		
		Ship1B.Invoke("Ship1BGo", 22f);
		Ship3B.Invoke("Ship3BGo", 22f);
		Ship5B.Invoke("Ship5BGo", 22f);
		Ship7B.Invoke("Ship7BGo", 22f);

		Ship2A2.Invoke("Ship2AGo", 26f);
		Ship3A2.Invoke("Ship3AGo", 26f);
		Ship5A2.Invoke("Ship5AGo", 26f);
		Ship8A2.Invoke("Ship8AGo", 26f);
		
		Ship1B2.Invoke("Ship1BGo", 33f);
		Ship4B2.Invoke("Ship4BGo", 33f);
		Ship6B2.Invoke("Ship6BGo", 33f);
		Ship7B2.Invoke("Ship7BGo", 33f);
		
		Ship1A2.Invoke("Ship1AGo", 37f);
		Ship4A2.Invoke("Ship4AGo", 37f);
		Ship6A2.Invoke("Ship6AGo", 37f);
		Ship7A2.Invoke("Ship7AGo", 37f);
		
		Ship2B2.Invoke("Ship2BGo", 44f);
		Ship3B2.Invoke("Ship3BGo", 44f);
		Ship5B2.Invoke("Ship5BGo", 44f);
		Ship8B2.Invoke("Ship8BGo", 44f);
		
		Ship2A3.Invoke("Ship2AGo", 48f);
		Ship3A3.Invoke("Ship3AGo", 48f);
		Ship6A3.Invoke("Ship6AGo", 48f);
		Ship7A3.Invoke("Ship7AGo", 48f);
		
		Ship1B3.Invoke("Ship1BGo", 52f);
		Ship4B3.Invoke("Ship4BGo", 52f);
		Ship5B3.Invoke("Ship5BGo", 52f);
		Ship8B3.Invoke("Ship8BGo", 52f);
		
	}
	
	/// <summary>
	/// Starts all the countdown digits and the smash clip at once and queues Fly for 2.5 s later.
	/// </summary>
	void Countdown () {
		
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		
		animSmash.Play("Smash");
		
		Invoke("Fly", 2.5f);
		
	}
	
	/// <summary>
	/// Music plays only when its preference is 1; muting is handled separately each frame from
	/// LevelMusic.
	/// </summary>
	void Fly () {
		
		if(PlayerPrefs.GetInt("Music") == 1) {
			audio.Play();
		}
		
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
		
	}
	
	void Update () {
	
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
		
		// Runs once, on the first frame the count drops below 1, so LevelEnd and its Touch calls
		// are queued a single time.
		if(PlayerPrefs.GetInt("ShipNum") < 1 && !Victory) {
			Victory = true;
			// With its collider off, the pause button can't be pressed during the end sequence.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}
		
		if(Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled) {
			TouchEnabled = false;
			// Pending Touch calls from LevelEnd are cancelled so the tap does not re-arm while the
			// scene fades.
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			// GridCount rises only when the win ends with the grid hidden.
			if(Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			// The 0.25 s delay lets the fade-out clips start before scene 4 loads.
			Invoke("LevelMenu", 0.25f);
		}
		
	}
	
	/// <summary>
	/// Tests run in order over overlapping ranges. For example, health 66 gives 3 stars, 65 gives
	/// 2, 30 gives 1, and 0 or less gives 0. Every grade queues Touch at 6.5 s, and 2 or 1 stars
	/// add an earlier call, so the tap arms at 6, 5.5 or 6.5 s.
	/// </summary>
	void LevelEnd () {
		
		Invoke("Touch", 6.5f);
		
		if(Head.Health > 65) {
			Stars = 3;
			// Three stars always overwrite the saved value and set a separate flag; lower grades
			// write only when they beat the saved best.
			PlayerPrefs.SetInt("Stars19", 3);
			PlayerPrefs.SetInt("3Stars19", 1);
		} else if(Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6f);
			// For example, a saved 3 is kept when this run earns 2.
			if(PlayerPrefs.GetInt("Stars19") < 2) {
				PlayerPrefs.SetInt("Stars19", 2);
			}
		} else if(Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke("Touch", 5.5f);
			if(PlayerPrefs.GetInt("Stars19") < 1) {
				PlayerPrefs.SetInt("Stars19", 1);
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
