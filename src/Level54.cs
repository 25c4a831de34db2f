/*
 * Runs one timed wave level. Start resets the "Victory" preference, starts the fade and load
 * animations, and schedules the countdown and every ship launch by delay, so the level's pacing
 * lives entirely in those delays. Each frame, Update copies the audio, grid and result preferences
 * onto components and watches for a win: the "ShipNum" preference below 1 while Head still has
 * health. It then hands over to LevelEnd, which turns Head.Health into stars and queues Touch.
 * Touch arms the tap that counts the win and leads to LevelMenu.
 */
using UnityEngine;

public class Level54 : MonoBehaviour {
	public GameObject Grid;
	
	/// <summary>
	/// Start overwrites this with the second AudioSource on this GameObject, so any Inspector value
	/// is replaced.
	/// </summary>
	public AudioSource Rumble;
	
	/// <summary>
	/// There are three sets per letter (no suffix, 2 and 3) of eight ship types. Start launches
	/// each one by calling Invoke with a method name built from its type, so a Ships4D field must
	/// be given "Ship4DGo".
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
	
	public Ships1E Ship1E;
	public Ships2E Ship2E;
	public Ships3E Ship3E;
	public Ships4E Ship4E;
	public Ships5E Ship5E;
	public Ships6E Ship6E;
	public Ships7E Ship7E;
	public Ships8E Ship8E;
		
	public Ships1E Ship1E2;
	public Ships2E Ship2E2;
	public Ships3E Ship3E2;
	public Ships4E Ship4E2;
	public Ships5E Ship5E2;
	public Ships6E Ship6E2;
	public Ships7E Ship7E2;
	public Ships8E Ship8E2;
	
	public Ships1E Ship1E3;
	public Ships2E Ship2E3;
	public Ships3E Ship3E3;
	public Ships4E Ship4E3;
	public Ships5E Ship5E3;
	public Ships6E Ship6E3;
	public Ships7E Ship7E3;
	public Ships8E Ship8E3;
		
	public Head Head;
	
	public Counter Counter;
	
	public Pause Pause;
	
	//Fade
	public Animator animFadeIN;
	public Animator animFadeOUT;
	
	//Load
	public Animator animLoadIN;
	public Animator animLoadOUT;
		
	//Countdown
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
	/// Gates the tap that leaves the level. Only Touch sets it true and the tap handler clears it,
	/// and Update mirrors it into animTap.
	/// </summary>
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	/// <summary>
	/// Stays 0 until LevelEnd sets it to 1, 2 or 3. Update copies it into all three star animators
	/// every frame.
	/// </summary>
	public int Stars;
		
	void Start () {
		// Index 1 requires at least two AudioSources on this GameObject, while Fly and Update
		// reach the music through the audio property.
		AudioSource[] audios = GetComponents<AudioSource>();
		Rumble = audios[1];
		
		// The first rumble comes 15 s after start and then one every 18 s. Invoke timers run on
		// scaled time, so they stop while Time.timeScale is 0.
		InvokeRepeating ("Rumbling", 15, 18);
				
		// Reset so that the win check and the tap check in Update start from a not-won state,
		// since this value persists in PlayerPrefs between scenes.
		PlayerPrefs.SetInt("Victory", 0);
		
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// Countdown runs at 1 s and Fly 2.5 s after that, at 3.5 s, so the first ships at 4 s
		// launch just after the countdown ends.
		Invoke("Countdown", 1.0f);
		
		// Each delay is in seconds from level start. Ships launch in pairs or fours sharing a
		// delay, from 4 s up to the last pair at 149 s.
		Ship1C3.Invoke("Ship1CGo", 4);
		Ship8C3.Invoke("Ship8CGo", 4);
		
		Ship4D3.Invoke("Ship4DGo", 6);
		Ship5D3.Invoke("Ship5DGo", 6);
		
		Ship2A3.Invoke("Ship2AGo", 9);
		Ship3A3.Invoke("Ship3AGo", 9);
		
		Ship6E3.Invoke("Ship6EGo", 9);
		Ship7E3.Invoke("Ship7EGo", 9);
		
		Ship1D3.Invoke("Ship1DGo", 14);
		Ship8D3.Invoke("Ship8DGo", 14);
		
		Ship4B.Invoke("Ship4BGo", 16);
		Ship5B.Invoke("Ship5BGo", 16);
		
		Ship6A3.Invoke("Ship6AGo", 18);
		Ship7A3.Invoke("Ship7AGo", 18);
		
		Ship2E3.Invoke("Ship2EGo", 18);
		Ship3E3.Invoke("Ship3EGo", 18);
		
		Ship1B.Invoke("Ship1BGo", 22);
		Ship8B.Invoke("Ship8BGo", 22);
		
		Ship6C.Invoke("Ship6CGo", 26);
		Ship7C.Invoke("Ship7CGo", 26);
		
		Ship1D.Invoke("Ship1DGo", 30);
		Ship2D.Invoke("Ship2DGo", 30);
		Ship3D.Invoke("Ship3DGo", 30);
		Ship4D.Invoke("Ship4DGo", 30);
		
		Ship5E.Invoke("Ship5EGo", 32);
		Ship8E.Invoke("Ship8EGo", 32);
		
		Ship2A.Invoke("Ship2AGo", 37);
		Ship3A.Invoke("Ship3AGo", 37);
		
		Ship6B.Invoke("Ship6BGo", 41);
		Ship7B.Invoke("Ship7BGo", 41);
		
		Ship1C.Invoke("Ship1CGo", 45);
		Ship4C.Invoke("Ship4CGo", 45);
		
		Ship5D.Invoke("Ship5DGo", 50);
		Ship6D.Invoke("Ship6DGo", 50);
		Ship7D.Invoke("Ship7DGo", 50);
		Ship8D.Invoke("Ship8DGo", 50);
		
		Ship2E.Invoke("Ship2EGo", 53);
		Ship3E.Invoke("Ship3EGo", 53);
			
		Ship1A.Invoke("Ship1AGo", 58);
		Ship4A.Invoke("Ship4AGo", 58);
		
		Ship5C.Invoke("Ship5CGo", 61);
		Ship8C.Invoke("Ship8CGo", 61);
		
		Ship2B.Invoke("Ship2BGo", 64);
		Ship3B.Invoke("Ship3BGo", 64);
		
		Ship6E.Invoke("Ship6EGo", 67);
		Ship7E.Invoke("Ship7EGo", 67);
		
		Ship1D2.Invoke("Ship1DGo", 72);
		Ship4D2.Invoke("Ship4DGo", 72);
		
		Ship5A.Invoke("Ship5AGo", 77);
		Ship6A.Invoke("Ship6AGo", 77);
		Ship7A.Invoke("Ship7AGo", 77);
		Ship8A.Invoke("Ship8AGo", 77);
		
		Ship2C.Invoke("Ship2CGo", 82);
		Ship3C.Invoke("Ship3CGo", 82);
		
		Ship1E.Invoke("Ship1EGo", 85);
		Ship4E.Invoke("Ship4EGo", 85);

		Ship2A2.Invoke("Ship2AGo", 90);
		Ship6A2.Invoke("Ship6AGo", 90);
		
		Ship1B2.Invoke("Ship1BGo", 94);
		Ship5B2.Invoke("Ship5BGo", 94);
		Ship3B2.Invoke("Ship3BGo", 94);
		Ship7B2.Invoke("Ship7BGo", 94);
		
		Ship4C2.Invoke("Ship4CGo", 98);
		Ship8C2.Invoke("Ship8CGo", 98);
		
		Ship3A2.Invoke("Ship3AGo", 102);
		Ship7A2.Invoke("Ship7AGo", 102);
		
		Ship5D2.Invoke("Ship5DGo", 106);
		Ship8D2.Invoke("Ship8DGo", 106);
		
		Ship1C2.Invoke("Ship1CGo", 108);
		Ship5C2.Invoke("Ship5CGo", 108);
		
		Ship2E2.Invoke("Ship2EGo", 112);
		Ship3E2.Invoke("Ship3EGo", 112);
		Ship6E2.Invoke("Ship6EGo", 112);
		Ship7E2.Invoke("Ship7EGo", 112);
		
		Ship4B2.Invoke("Ship4BGo", 118);
		Ship8B2.Invoke("Ship8BGo", 118);
		
		Ship1A2.Invoke("Ship1AGo", 120);
		Ship5A2.Invoke("Ship5AGo", 120);
		
		Ship2D2.Invoke("Ship2DGo", 124);
		Ship3D2.Invoke("Ship3DGo", 124);
		Ship6D2.Invoke("Ship6DGo", 124);
		Ship7D2.Invoke("Ship7DGo", 124);
		
		Ship4E2.Invoke("Ship4EGo", 128);
		Ship8E2.Invoke("Ship8EGo", 128);
		
		Ship2C2.Invoke("Ship2CGo", 136);
		Ship3C2.Invoke("Ship3CGo", 136);
		Ship6C2.Invoke("Ship6CGo", 136);
		Ship7C2.Invoke("Ship7CGo", 136);
		
		Ship1E2.Invoke("Ship1EGo", 140);
		Ship5E2.Invoke("Ship5EGo", 140);
		
		Ship4A2.Invoke("Ship4AGo", 145);
		Ship8A2.Invoke("Ship8AGo", 145);
		
		Ship2B2.Invoke("Ship2BGo", 149);
		Ship6B2.Invoke("Ship6BGo", 149);
	}
	
	/// <summary>
	/// Plays the 3, 2, 1 and Smash clips on their animators in the same call, so any staggering
	/// must come from the clips themselves.
	/// </summary>
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		
		animSmash.Play("Smash");
		
		Invoke("Fly", 2.5f);
	}
	
	/// <summary>
	/// Music starts only if the Music preference is 1. Muting afterwards is handled every frame in
	/// Update through LevelMusic.
	/// </summary>
	void Fly () {
		if (PlayerPrefs.GetInt("Music") == 1) {
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update () {
		// Read every frame, so a change to LevelMusic mid-level mutes or unmutes both music and
		// rumble on the next Update.
		if (PlayerPrefs.GetInt("LevelMusic") == 0) {
			audio.mute = true;
			Rumble.mute = true;
		} else {
			audio.mute = false;
			Rumble.mute = false;
		}
		
		// Grid visibility follows the Grid preference each frame. The tap handler below reads this
		// renderer state to decide whether GridCount grows.
		if (PlayerPrefs.GetInt ("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		
		// Parameters are pushed every frame rather than on change. A Victory or Stars value set
		// later in this Update reaches the animators on the next frame.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		// This check passes only while Victory is still 0, so LevelEnd is invoked once and the
		// stars are computed from the Health at the win.
		if (PlayerPrefs.GetInt("ShipNum") < 1 && Head.Health > 0 && PlayerPrefs.GetInt("Victory") == 0) {
			// Disabling the pause button's collider keeps the game from being paused once the win
			// sequence has begun.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0);
		}
		
		// Needs a press this frame, a won level and TouchEnabled set by Touch.
		// GetMouseButtonDown(0) also reports a first touch on touch screens.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true) {
			
			// Cleared first so that a second press on a later frame cannot count the same win
			// again.
			TouchEnabled = false;
			// LevelEnd can queue two Touch calls: 6.5 s, plus 6.0 s or 5.5 s. Cancelling whichever
			// is still pending stops it from re-arming the tap after this press.
			CancelInvoke("Touch");
			
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			
			// A win with the grid hidden adds to GridCount as well as to WinCount.
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			
			// The out clips are played on the IN animators, and LevelMenu follows 0.25 s later in
			// scaled time.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// Three cases: Health 80 gives 3 stars with the tap armed at 6.5 s. Health 50 fails the first
	/// test but passes 30 &lt; 50 &lt; 70, giving 2 stars armed at 6.0 s. Health 20 gives 1 star
	/// armed at 5.5 s. The 6.5 s Touch is queued every time, so the earliest queued call arms the
	/// tap.
	/// </summary>
	void LevelEnd () {
		Invoke("Touch", 6.5f);
		if (Head.Health > 65) {
			Stars = 3;
			// Three stars overwrite Stars54 and set the 3Stars54 flag. The lower branches only
			// raise Stars54, so a stored best result is not lowered.
			PlayerPrefs.SetInt("Stars54", 3);
			PlayerPrefs.SetInt("3Stars54", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6.0f);
			if (PlayerPrefs.GetInt("Stars54") < 2) {
				PlayerPrefs.SetInt("Stars54", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars54") < 1) {
				PlayerPrefs.SetInt("Stars54", 1);
			}
		}
	}
	
	/// <summary>
	/// Plays only when the Sound preference is 1. Muting in Update is separate, so a muted Rumble
	/// can still be played silently.
	/// </summary>
	void Rumbling () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			Rumble.Play();
		}
	}
	
	/// <summary>
	/// Freezing scaled time also halts every pending Invoke, including ship launches and rumble,
	/// and the pause button is blocked until Resume restores both.
	/// </summary>
	void MMlogo () {
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}
	
	void SLogoE () {
		Pause.btnPause.collider2D.enabled = false;
		// Records in PlayerPrefs that this screen was shown, then freezes time the same way MMlogo
		// does.
		PlayerPrefs.SetInt("ShipEseen", 1);
		Time.timeScale = 0;
	}
	
	void Resume () {
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// Reached only through the Invoke calls in LevelEnd.
	/// </summary>
	void Touch () {
		TouchEnabled = true;
	}
	
	/// <summary>
	/// Loads the scene at build index 4.
	/// </summary>
	void LevelMenu () {
		Application.LoadLevel(4);
	}
}
