/*
 * Runs one timed level. Start schedules a countdown, a repeating rumble and every enemy ship
 * launch as delayed Invoke calls on the ship components. Each frame, Update mirrors PlayerPrefs
 * settings and local fields into audio, the grid renderer and Animator parameters. Victory is
 * detected from the stored ShipNum and Head.Health; LevelEnd turns the remaining health into 1–3
 * stars and enables touch after a delay, and the next tap counts the win and loads the scene at
 * build index 4. No call in Start stops time, so the schedule runs as soon as the scene starts.
 */
using UnityEngine;

public class Level47 : MonoBehaviour {

	public GameObject Grid;
	/// <summary>
	/// Overwritten in Start with the second AudioSource on this GameObject.
	/// </summary>
	public AudioSource Rumble;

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
	/// Set only by Touch and cleared by the victory tap.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	/// <summary>
	/// Star rating, 0 until LevelEnd sets it, passed to the three star Animators.
	/// </summary>
	public int Stars;

	void Start() {
		AudioSource[] sounds = GetComponents<AudioSource>();
		// Requires two AudioSources: the first is the music behind the audio property, and the
		// second is the rumble.
		Rumble = sounds[1];
		// The first rumble comes at 15 s, then every 18 s: 15, 33, 51 and so on.
		InvokeRepeating ("Rumbling", 15f, 18f);
		// Clears a Victory value of 1 stored earlier so this level starts unwon.
		PlayerPrefs.SetInt ("Victory", 0);
		TouchEnabled = false;		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown runs at 1 s, and Fly at 3.5 s.
		Invoke ("Countdown", 1);
		//Wave1
		Ship2E.Invoke("Ship2EGo", 4f);
		Ship7E.Invoke("Ship7EGo", 4f);
		//Wave2
		Ship1B.Invoke("Ship1BGo", 8f);
		Ship4B.Invoke("Ship4BGo", 8f);
		Ship5B.Invoke("Ship5BGo", 8f);
		Ship8B.Invoke("Ship8BGo", 8f);
		//Wave3
		Ship3D.Invoke("Ship3DGo", 10f);
		Ship6D.Invoke("Ship6DGo", 10f);
		//Wave4
		Ship4A3.Invoke("Ship4AGo", 12f);
		//Wave5
		Ship1C.Invoke("Ship1CGo", 14f);
		Ship5C.Invoke("Ship5CGo", 14f);
		//Wave6
		Ship2A3.Invoke("Ship2AGo", 17f);
		Ship7A3.Invoke("Ship7AGo", 17f);
		//Wave7
		Ship3E.Invoke("Ship3EGo", 18f);
		Ship6E.Invoke("Ship6EGo", 18f);
		//Wave8
		Ship4D.Invoke("Ship4DGo", 22f);
		Ship8D.Invoke("Ship8DGo", 22f);
		//Wave9
		Ship1A3.Invoke("Ship1AGo", 23f);
		Ship5A3.Invoke("Ship5AGo", 23f);
		//Wave10
		Ship2C.Invoke("Ship2CGo", 26f);
		Ship3C.Invoke("Ship3CGo", 26f);
		//Wave11
		Ship6B.Invoke("Ship6BGo", 29f);
		Ship7B.Invoke("Ship7BGo", 29f);
		//Wave12
		Ship1E.Invoke("Ship1EGo", 30f);
		Ship8E.Invoke("Ship8EGo", 30f);
		//Wave13
		Ship3A3.Invoke("Ship3AGo", 33f);
		Ship6A3.Invoke("Ship6AGo", 33f);
		//Wave14
		Ship2D.Invoke("Ship2DGo", 36f);
		Ship7D.Invoke("Ship7DGo", 36f);
		//Wave15
		Ship4C.Invoke("Ship4CGo", 38f);
		//Wave16
		Ship8C.Invoke("Ship8CGo", 40f);
		//Wave17
		Ship4E.Invoke("Ship4EGo", 42f);
		Ship5E.Invoke("Ship5EGo", 42f);
		//Wave18
		Ship1D.Invoke("Ship1DGo", 43f);
		Ship5D.Invoke("Ship5DGo", 43f);
		//Wave19
		Ship2B.Invoke("Ship2BGo", 46f);
		Ship3B.Invoke("Ship3BGo", 46f);
		//Wave20
		Ship6C.Invoke("Ship6CGo", 48f);
		Ship7C.Invoke("Ship7CGo", 48f);
		//Wave21
		Ship2A2.Invoke("Ship2AGo", 52f);
		Ship8A2.Invoke("Ship8AGo", 52f);
		//Wave22
		Ship4D2.Invoke("Ship4DGo", 55f);
		Ship6D2.Invoke("Ship6DGo", 55f);
		//Wave23
		Ship3E2.Invoke("Ship3EGo", 55f);
		Ship5E2.Invoke("Ship5EGo", 55f);
		//Wave24
		Ship1C2.Invoke("Ship1CGo", 58f);
		Ship7C2.Invoke("Ship7CGo", 58f);
		//Wave25
		Ship4B2.Invoke("Ship4BGo", 62f);
		//Wave26
		Ship7B2.Invoke("Ship7BGo", 64f);
		//Wave27
		Ship5A.Invoke("Ship5AGo", 65f);
		Ship6A.Invoke("Ship6AGo", 65f);
		//Wave28
		Ship1E2.Invoke("Ship1EGo", 66f);
		Ship2E2.Invoke("Ship2EGo", 66f);
		//Wave29
		Ship7D2.Invoke("Ship7DGo", 72f);
		Ship8D2.Invoke("Ship8DGo", 72f);
		//Wave30
		Ship3C2.Invoke("Ship3CGo", 74f);
		Ship4C2.Invoke("Ship4CGo", 74f);
		//Wave31
		Ship5B2.Invoke("Ship5BGo", 77f);
		Ship6B2.Invoke("Ship6BGo", 77f);
		//Wave32
		Ship1A.Invoke("Ship1AGo", 79f);
		Ship2A.Invoke("Ship2AGo", 79f);
		//Wave33
		Ship7E2.Invoke("Ship7EGo", 80f);
		Ship8E2.Invoke("Ship8EGo", 80f);
		//Wave34
		Ship3A.Invoke("Ship3AGo", 85f);
		Ship4A.Invoke("Ship4AGo", 85f);
		//Wave35
		Ship5C2.Invoke("Ship5CGo", 88f);
		Ship6C2.Invoke("Ship6CGo", 88f);
		//Wave36
		Ship1D2.Invoke("Ship1DGo", 91f);
		Ship2D2.Invoke("Ship2DGo", 91f);
		//Wave37
		Ship7A.Invoke("Ship7AGo", 93f);
		Ship8A.Invoke("Ship8AGo", 93f);
		//Wave38
		Ship4E2.Invoke("Ship4EGo", 95f);
		Ship6E2.Invoke("Ship6EGo", 95f);
		//Wave39
		Ship1B2.Invoke("Ship1BGo", 100f);
		Ship2B2.Invoke("Ship2BGo", 100f);
		//Wave40
		Ship3A2.Invoke("Ship3AGo", 103f);
		Ship5A2.Invoke("Ship5AGo", 103f);
		//Wave41
		Ship2C2.Invoke("Ship2CGo", 106f);
		Ship8C2.Invoke("Ship8CGo", 106f);
		//Wave42
		Ship3D2.Invoke("Ship3DGo", 110f);
		Ship5D2.Invoke("Ship5DGo", 110f);
		//Wave43
		Ship6A2.Invoke("Ship6AGo", 112f);
		Ship4A2.Invoke("Ship4AGo", 112f);
		//Wave44
		Ship3B2.Invoke("Ship3BGo", 116f);
		Ship8B2.Invoke("Ship8BGo", 116f);
		//Wave45
		Ship1A2.Invoke("Ship1AGo", 118f);
		Ship7A2.Invoke("Ship7AGo", 118f);
	}
	
	/// <summary>
	/// Plays the 3, 2, 1 and Smash animations and schedules Fly 2.5 s later.
	/// </summary>
	void Countdown() {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}
	void Fly() {
		// Music starts only if the Music preference is 1; muting is handled separately in Update.
		if ( PlayerPrefs.GetInt("Music") == 1 ) {
			audio.Play ();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so a LevelMusic change silences or restores both music and rumble
		// at once.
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
		
		// The victory parameter comes from PlayerPrefs, not from the Victory field.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt ("Victory") );
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		
		// Win condition: the stored ShipNum is below 1 while Head.Health is above 0. The pause
		// button's collider is turned off and LevelEnd is queued through Invoke.
		if ( PlayerPrefs.GetInt ("ShipNum") < 1 && Head.Health > 0 ) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);
			Invoke ("LevelEnd", 0);
		}
		
		if (Input.GetMouseButtonDown(0)) {

		// Accepted only after a Touch call has set TouchEnabled, which is at least 5.5 s after
		// LevelEnd.
		if ( PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) {
		TouchEnabled = false;
		// Cancels Touch calls still pending from LevelEnd so taps are not re-enabled during the
		// fade.
		CancelInvoke ("Touch");
		// WinCount rises by one per finished level; GridCount also rises if the grid was hidden at
		// that moment.
		PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			if ( Grid.renderer.enabled == false ) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
		animFadeIN.Play("FadeOUT");
		animLoadIN.Play("LoadOUT");
		// LevelMenu loads scene index 4, 0.25 s after the fade-out starts.
		Invoke ("LevelMenu", 0.25f);
		}
		}
	}
	
	/// <summary>
	/// The thresholds overlap and are tried in order: Health 70 gives 3 stars, 65 gives 2 (it is
	/// not above 65), 34 gives 2, and 30 gives 1. Each lower branch adds an earlier Touch on top of
	/// the 6.5 s one, so touch opens at 6.5, 6 or 5.5 s.
	/// </summary>
	void LevelEnd () {
		Invoke ("Touch", 6.5f);
		if ( Head.Health > 65 ) {
		Stars = 3;
		// Three stars are written without comparing to the stored value, along with the 3Stars47
		// flag.
		PlayerPrefs.SetInt ("Stars47", 3);
		PlayerPrefs.SetInt ("3Stars47", 1);
		}
		else if ( Head.Health > 30 && Head.Health < 70 ) {
		Stars = 2;
		Invoke ("Touch", 6f);
			// Stars47 is only ever raised, so a better earlier result is kept.
			if ( PlayerPrefs.GetInt ("Stars47") < 2 ) {
				PlayerPrefs.SetInt ("Stars47", 2);
			}
		}
		else if ( Head.Health > 0 && Head.Health < 35 ) {
		Stars = 1;
		Invoke ("Touch", 5.5f);
			if ( PlayerPrefs.GetInt ("Stars47") < 1 ) {
				PlayerPrefs.SetInt ("Stars47", 1);
			}
		}
	}
	
	/// <summary>
	/// Plays the rumble only when Sound is 1; Update keeps it muted while LevelMusic is 0.
	/// </summary>
	void Rumbling() {
		if ( PlayerPrefs.GetInt ("Sound") == 1 ) {
			Rumble.Play ();
		}
	}

	void MMlogo() {
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;		
	}

	void SLogoE() {
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt("ShipEseen", 1);
		Time.timeScale = 0;
	}

	void Resume() {
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// Scheduled by LevelEnd; it opens the victory tap.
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
