/*
 * Runs one timed level. Start schedules every enemy ship launch as a delayed Invoke on the ship
 * components, along with a countdown, a repeating rumble sound and, on first play, the ship-E
 * introduction. The opening logo freezes time almost at once, so none of these scheduled calls
 * fire until the first tap runs Resume. Each frame, Update mirrors PlayerPrefs settings and local
 * flags into audio, the grid and Animator parameters, detects victory from the stored ShipNum and
 * Head.Health, and handles taps. LevelEnd turns Head.Health into 1–3 stars and enables touch after
 * a delay; the next tap then loads the scene at build index 4.
 */
using UnityEngine;

public class Level46 : MonoBehaviour {

	public GameObject Grid;
	public GameObject ShipElogo;
	/// <summary>
	/// Set by SLogoE while the ship-E introduction is on screen and cleared by the tap that
	/// dismisses it; Update copies it into animLogoE's LogoE parameter each frame.
	/// </summary>
	public Animator animLogoE;
	public bool LogoE;
	public Animator animZoneLogo;
	/// <summary>
	/// True from Start until the first tap. While it is true, the opening logo shows through
	/// animZoneLogo and time stays frozen by MMlogo.
	/// </summary>
	public bool ZoneLogo;
	/// <summary>
	/// Replaced in Start by the second AudioSource on this GameObject, so any inspector value is
	/// not kept.
	/// </summary>
	public AudioSource Rumble;

	/// <summary>
	/// There are three fields per ship type (no suffix, 2 and 3). Start picks instances by field
	/// and starts each one by invoking its Go method by name.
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
	/// Gates both the tap that leaves the victory screen and the tap that closes the ship-E
	/// introduction. Only Touch sets it, and each of those taps clears it.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	public Animator animTap2;
	/// <summary>
	/// Star rating fed to the three star Animators; it stays 0 until LevelEnd sets it to 1, 2 or 3.
	/// </summary>
	public int Stars;

	void Start() {
		ZoneLogo = true;
		// MMlogo sets Time.timeScale to 0 almost immediately. That also holds every scaled-time
		// Invoke below (countdown, waves, ship-E logo) until the first tap calls Resume.
		Invoke ("MMlogo", 0.0000001f);
		AudioSource[] sounds = GetComponents<AudioSource>();
		// Needs at least two AudioSource components here. The first is the music played through
		// the audio property; index 1 is the rumble.
		Rumble = sounds[1];
		// Rumbling first fires 15 s in and then every 18 s: 15, 33, 51 and so on.
		InvokeRepeating ("Rumbling", 15f, 18f);
		// Reset so that a Victory value of 1 stored earlier doesn't count as a win here or let a
		// tap leave the level.
		PlayerPrefs.SetInt ("Victory", 0);
		TouchEnabled = false;		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown runs after 1 s of game time, which only passes once the logo is dismissed; Fly
		// follows 2.5 s later.
		Invoke ("Countdown", 1);

		// The ship-E introduction only appears while ShipEseen is 0, and SLogoE stores 1 so later
		// plays skip it. Touch is scheduled for the same 8 s because the closing tap requires
		// TouchEnabled.
		if ( PlayerPrefs.GetInt("ShipEseen") == 0 ) {
			Invoke ("SLogoE", 8f);
			Invoke ("Touch", 8f);
		}

		//Wave1
		Ship3E.Invoke ("Ship3EGo", 4f);
		//Wave2
		Ship6B.Invoke ("Ship6BGo", 9f);
		Ship7B.Invoke ("Ship7BGo", 9f);
		//Wave3
		Ship1A.Invoke ("Ship1AGo", 9f);
		Ship5A.Invoke ("Ship5AGo", 9f);
		//Wave4
		Ship2E.Invoke ("Ship2EGo", 11f);
		//Wave5
		Ship4C.Invoke ("Ship4CGo", 14f);
		Ship8C.Invoke ("Ship8CGo", 14f);
		//Wave6
		Ship6E.Invoke ("Ship6EGo", 18f);
		Ship7E.Invoke ("Ship7EGo", 18f);
		//Wave7
		Ship2A.Invoke ("Ship2AGo", 22f);
		Ship3A.Invoke ("Ship3AGo", 22f);
		//Wave8
		Ship1D.Invoke ("Ship1DGo", 25f);
		Ship5D.Invoke ("Ship5DGo", 25f);
		Ship4D.Invoke ("Ship4DGo", 25f);
		Ship8D.Invoke ("Ship8DGo", 25f);
		//Wave9
		Ship6C.Invoke ("Ship6CGo", 30f);
		Ship7C.Invoke ("Ship7CGo", 30f);
		//Wave10
		Ship2B.Invoke ("Ship2BGo", 33f);
		Ship3B.Invoke ("Ship3BGo", 33f);
		//Wave11
		Ship1E.Invoke ("Ship1EGo", 33f);
		Ship4E.Invoke ("Ship4EGo", 33f);
		Ship5E.Invoke ("Ship5EGo", 33f);
		Ship8E.Invoke ("Ship8EGo", 33f);
		//Wave12
		Ship6A.Invoke ("Ship6AGo", 40f);
		Ship7A.Invoke ("Ship7AGo", 40f);
		//Wave13
		Ship2D.Invoke ("Ship2DGo", 43f);
		Ship3D.Invoke ("Ship3DGo", 43f);
		//Wave14
		Ship1B.Invoke ("Ship1BGo", 45f);
		//Wave15
		Ship4B.Invoke ("Ship4BGo", 45f);
		Ship5B.Invoke ("Ship5BGo", 45f);
		Ship8B.Invoke ("Ship8BGo", 45f);
		//Wave16
		Ship2C.Invoke ("Ship2CGo", 50f);
		Ship3C.Invoke ("Ship3CGo", 50f);
		Ship4A.Invoke ("Ship4AGo", 50f);
		Ship8A.Invoke ("Ship8AGo", 50f);
		//Wave17
		Ship6D.Invoke ("Ship6DGo", 54f);
		Ship7D.Invoke ("Ship7DGo", 54f);
		//Wave18
		Ship1C.Invoke ("Ship1CGo", 55f);
		Ship5C.Invoke ("Ship5CGo", 55f);

		//Wave19
		Ship1A3.Invoke ("Ship1AGo", 63f);
		Ship2A3.Invoke ("Ship2AGo", 63f);
		Ship3A3.Invoke ("Ship3AGo", 63f);
		Ship5A3.Invoke ("Ship5AGo", 63f);
		//Wave20
		Ship6A3.Invoke ("Ship6AGo", 63f);
		Ship7A3.Invoke ("Ship7AGo", 63f);
		//Wave21
		Ship4E2.Invoke ("Ship4EGo", 65f);
		Ship8E2.Invoke ("Ship8EGo", 65f);
		//Wave22
		Ship2E2.Invoke ("Ship2EGo", 72f);
		Ship6E2.Invoke ("Ship6EGo", 72f);
		//Wave23
		Ship3B2.Invoke ("Ship3BGo", 77f);
		Ship4B2.Invoke ("Ship4BGo", 77f);
		Ship7B2.Invoke ("Ship7BGo", 77f);
		Ship8B2.Invoke ("Ship8BGo", 77f);
		//Wave24
		Ship1D2.Invoke ("Ship1DGo", 78f);
		Ship5D2.Invoke ("Ship5DGo", 78f);
		//Wave25
		Ship3C2.Invoke ("Ship3CGo", 82f);
		Ship7C2.Invoke ("Ship7CGo", 82f);
		//Wave26
		Ship1A2.Invoke ("Ship1AGo", 82f);
		Ship5A2.Invoke ("Ship5AGo", 82f);
		//Wave27
		Ship2B2.Invoke ("Ship2BGo", 86f);
		Ship6B2.Invoke ("Ship6BGo", 86f);
		//Wave28
		Ship4D2.Invoke ("Ship4DGo", 88f);
		Ship8D2.Invoke ("Ship8DGo", 88f);
		//Wave29
		Ship2A2.Invoke ("Ship2AGo", 92f);
		Ship6A2.Invoke ("Ship6AGo", 92f);
		Ship4A2.Invoke ("Ship4AGo", 92f);
		Ship8A2.Invoke ("Ship8AGo", 92f);
		//Wave31
		Ship3E2.Invoke ("Ship3EGo", 95f);
		Ship7E2.Invoke ("Ship7EGo", 95f);
		Ship1E2.Invoke ("Ship1EGo", 95f);
		Ship5E2.Invoke ("Ship5EGo", 95f);
		//Wave32
		Ship4C2.Invoke ("Ship4CGo", 105f);
		Ship8C2.Invoke ("Ship8CGo", 105f);
		Ship2D2.Invoke ("Ship2DGo", 105f);
		Ship3D2.Invoke ("Ship3DGo", 105f);
		Ship6D2.Invoke ("Ship6DGo", 105f);
		Ship7D2.Invoke ("Ship7DGo", 105f);
		//Wave33
		Ship1B2.Invoke ("Ship1BGo", 107f);
		Ship5B2.Invoke ("Ship5BGo", 107f);
		//Wave34
		Ship1C2.Invoke ("Ship1CGo", 108f);
		Ship2C2.Invoke ("Ship2CGo", 108f);
		Ship5C2.Invoke ("Ship5CGo", 108f);
		Ship6C2.Invoke ("Ship6CGo", 108f);
		//Wave35
		Ship3A2.Invoke ("Ship3AGo", 110f);
		Ship7A2.Invoke ("Ship7AGo", 110f);
	}
	
	/// <summary>
	/// Plays the 3, 2, 1 and Smash animations together and hands over to Fly 2.5 s later.
	/// </summary>
	void Countdown() {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}
	void Fly() {
		// Level music starts only when the Music preference is 1; Update still mutes it while
		// LevelMusic is 0.
		if ( PlayerPrefs.GetInt("Music") == 1 ) {
			audio.Play ();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame, so changing LevelMusic mid-level mutes or unmutes both the music and
		// the rumble at once.
		if ( PlayerPrefs.GetInt ("LevelMusic") == 0 ) {
			audio.mute = true;
			Rumble.mute = true;
		} else {
			audio.mute = false;
			Rumble.mute = false;
		}

		//Grid
		if ( PlayerPrefs.GetInt("Grid") == 1 ) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		
		// Parameters are pushed every frame rather than on change, so the Animators always show
		// the latest flags.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt ("Victory") );
		animLogoE.SetBool("LogoE", LogoE );
		animZoneLogo.SetBool("ZoneLogo", ZoneLogo );

		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		animTap2.SetBool ("TouchEnabled", TouchEnabled);
		
		// A win is recognised once the stored ShipNum drops below 1 while Head.Health is still
		// positive. Disabling the pause button's collider stops pausing over the results, and
		// LevelEnd is queued through Invoke.
		if ( PlayerPrefs.GetInt ("ShipNum") < 1 && Head.Health > 0 ) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);
			Invoke ("LevelEnd", 0);
		}

		// Three independent checks on one click: the ZoneLogo and LogoE branches resume time, and
		// the victory branch leaves the level.
		if (Input.GetMouseButtonDown(0)) {
			if ( ZoneLogo ) {
				if ( PlayerPrefs.GetInt("Sound") == 1 ) {
					Pause.audio.Play ();
				}
				ZoneLogo = false;
				// Slow motion instead of a full stop. Invoke counts scaled time, so 0.007 s at a
				// time scale of 0.01 lasts about 0.7 real seconds before Resume sets the scale
				// back to 1.
				Time.timeScale = 0.01f;
				Invoke ("Resume", 0.007f);
			}

			// Accepted only after a Touch call has set TouchEnabled, which is at least 5.5 s after
			// LevelEnd.
			if ( PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) {
				TouchEnabled = false;
				// Drops any Touch still pending from LevelEnd so it can't re-enable taps during
				// the fade.
				CancelInvoke ("Touch");
				// WinCount grows by one per completed level; GridCount grows only if the grid was
				// hidden at that moment.
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				if ( Grid.renderer.enabled == false ) {
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				// The 0.25 s delay lets the fade-out start before the scene changes.
				Invoke ("LevelMenu", 0.25f);
			}
			
			if ( LogoE && TouchEnabled ) {
				if ( PlayerPrefs.GetInt("Sound") == 1 ) {
					Pause.audio.Play ();
				}
				LogoE = false;
				TouchEnabled = false;
				Time.timeScale = 0.01f;
				Invoke ("Resume", 0.007f);
			}
		}
	}
	
	/// <summary>
	/// Queues Touch after 6.5 s, rates Head.Health into stars and stores the rating. The thresholds
	/// overlap and are checked in order: Health 66 gives 3 stars, 65 and 31 give 2, and 30 gives 1.
	/// The lower branches also queue an earlier Touch (6 s or 5.5 s), and the earliest call enables
	/// touch.
	/// </summary>
	void LevelEnd () {
		Invoke ("Touch", 6.5f);
		// Three stars are stored without comparison, together with a separate 3Stars46 flag set to
		// 1.
		if ( Head.Health > 65 ) {
			Stars = 3;
			PlayerPrefs.SetInt ("Stars46", 3);
			PlayerPrefs.SetInt ("3Stars46", 1);
		}
		else if ( Head.Health > 30 && Head.Health < 70 ) {
			Stars = 2;
			Invoke ("Touch", 6f);
			// Lower ratings only raise the stored Stars46 and never lower it, so an earlier 3
			// survives a 2-star replay.
			if ( PlayerPrefs.GetInt ("Stars46") < 2 ) {
				PlayerPrefs.SetInt ("Stars46", 2);
			}
		}
		else if ( Head.Health > 0 && Head.Health < 35 ) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			if ( PlayerPrefs.GetInt ("Stars46") < 1 ) {
				PlayerPrefs.SetInt ("Stars46", 1);
			}
		}
	}
	
	void Rumbling() {
		if ( PlayerPrefs.GetInt ("Sound") == 1 ) {
			Rumble.Play ();
		}
	}

	/// <summary>
	/// Freezes time and disables the pause button while the opening logo shows; the first tap's
	/// Resume undoes both.
	/// </summary>
	void MMlogo() {
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;		
	}

	/// <summary>
	/// Pauses the level for the ship-E introduction and records ShipEseen so that it is shown only
	/// once.
	/// </summary>
	void SLogoE() {
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt("ShipEseen", 1);
		Time.timeScale = 0;
		LogoE = true;
	}

	
	void Music () {
		if ( PlayerPrefs.GetInt("Sound") == 1 ) {
			Rumble.Play();
		}
	}
	/// <summary>
	/// Restores normal speed and the pause button after either introduction is dismissed.
	/// </summary>
	void Resume() {
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// Enables the next tap; it is scheduled from Start and LevelEnd.
	/// </summary>
	void Touch() {
		TouchEnabled = true;
	}
	
	/// <summary>
	/// Loads the scene at build index 4.
	/// </summary>
	void LevelMenu() {
		Application.LoadLevel (4);
	}
}
