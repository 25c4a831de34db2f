/*
 * Plays a scripted wave level. Start clears the "Victory" preference, plays the fade and load
 * intros, and queues the countdown and each ship's launch method on a fixed timetable. Update
 * applies the music, grid and result preferences to components each frame. When the "ShipNum"
 * preference drops below 1 with Head alive, Update marks the win and calls LevelEnd. LevelEnd
 * grades Head.Health into stars and arms a delayed tap that counts the win and returns to scene 4
 * through LevelMenu.
 */
using UnityEngine;

public class Level55 : MonoBehaviour {
	public GameObject Grid;
	
	/// <summary>
	/// Replaced in Start by the second AudioSource found on this GameObject.
	/// </summary>
	public AudioSource Rumble;
	
	/// <summary>
	/// Ship launchers come in three sets per letter, no suffix, 2 and 3. Start invokes each one's
	/// Go method by a name that must match the field's type, such as "Ship3AGo" for a Ships3A.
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
	/// Set true only by Touch and cleared by the tap handler in Update. It also drives animTap's
	/// TouchEnabled parameter.
	/// </summary>
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	/// <summary>
	/// Zero until LevelEnd assigns 1 to 3. It is copied into the three star animators every frame.
	/// </summary>
	public int Stars;
		
	void Start () {
		// Taking index 1 means this GameObject needs at least two AudioSources. Music is played
		// through the audio property instead.
		AudioSource[] audios = GetComponents<AudioSource>();
		Rumble = audios[1];
		
		// Rumbling first runs at 15 s and then every 18 s. Like every Invoke here, it pauses while
		// Time.timeScale is 0.
		InvokeRepeating ("Rumbling", 15, 18);
				
		// PlayerPrefs keep values between scenes, so Victory is cleared here before Update's win
		// and tap checks read it.
		PlayerPrefs.SetInt("Victory", 0);
		
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// The countdown starts at 1 s and its Fly step at 3.5 s, just before the first four ships
		// at 4 s.
		Invoke("Countdown", 1.0f);
		
		// Delays are seconds from level start. Groups of two to four ships share a delay, running
		// from 4 s to the last pair at 126 s.
		Ship3A3.Invoke("Ship3AGo", 4);
		Ship6A3.Invoke("Ship6AGo", 4);
		Ship2E3.Invoke("Ship2EGo", 4);
		Ship7E3.Invoke("Ship7EGo", 4);
		
		Ship5D3.Invoke("Ship5DGo", 9);
		Ship8D3.Invoke("Ship8DGo", 9);
		Ship1C3.Invoke("Ship1CGo", 9);
		
		Ship2B.Invoke("Ship2BGo", 14);
		Ship3B.Invoke("Ship3BGo", 14);
		Ship6B.Invoke("Ship6BGo", 14);
		Ship7B.Invoke("Ship7BGo", 14);
		
		Ship1D3.Invoke("Ship1DGo", 18);
		Ship4D3.Invoke("Ship4DGo", 18);
		Ship5C3.Invoke("Ship5CGo", 18);
		Ship8C3.Invoke("Ship8CGo", 18);
		
		Ship2A3.Invoke("Ship2AGo", 22);
		Ship7A3.Invoke("Ship7AGo", 22);
		Ship3E3.Invoke("Ship3EGo", 22);
		Ship6E3.Invoke("Ship6EGo", 22);
		
		Ship1B.Invoke("Ship1BGo", 27);
		Ship4B.Invoke("Ship4BGo", 27);
		Ship5B.Invoke("Ship5BGo", 27);
		Ship8B.Invoke("Ship8BGo", 27);
		
		Ship1C.Invoke("Ship1CGo", 32);
		Ship2C.Invoke("Ship2CGo", 32);
		Ship5C.Invoke("Ship5CGo", 32);
		Ship6C.Invoke("Ship6CGo", 32);
		
		Ship4A.Invoke("Ship4AGo", 35);
		Ship8A.Invoke("Ship8AGo", 35);
		
		Ship3E.Invoke("Ship3EGo", 38);
		Ship7E.Invoke("Ship7EGo", 38);
		
		Ship1D.Invoke("Ship1DGo", 44);
		Ship2D.Invoke("Ship2DGo", 44);
		Ship5D.Invoke("Ship5DGo", 44);
		Ship6D.Invoke("Ship6DGo", 44);
		
		Ship3B2.Invoke("Ship3BGo", 47);
		Ship4B2.Invoke("Ship4BGo", 47);
		Ship7B2.Invoke("Ship7BGo", 47);
		Ship8B2.Invoke("Ship8BGo", 47);
		
		Ship1A.Invoke("Ship1AGo", 48);
		Ship2A.Invoke("Ship2AGo", 48);
		Ship5A.Invoke("Ship5AGo", 48);
		Ship6A.Invoke("Ship6AGo", 48);
		
		Ship3C.Invoke("Ship3CGo", 53);
		Ship4C.Invoke("Ship4CGo", 53);
		Ship7C.Invoke("Ship7CGo", 53);
		Ship8C.Invoke("Ship8CGo", 53);
			
		Ship1E.Invoke("Ship1EGo", 58);
		Ship2E.Invoke("Ship2EGo", 58);
		Ship5E.Invoke("Ship5EGo", 58);
		Ship6E.Invoke("Ship6EGo", 58);

		Ship3D.Invoke("Ship3DGo", 64);
		Ship4D.Invoke("Ship4DGo", 64);
		Ship7D.Invoke("Ship7DGo", 64);
		Ship8D.Invoke("Ship8DGo", 64);
		
		Ship1B2.Invoke("Ship1BGo", 67);
		Ship5B2.Invoke("Ship5BGo", 67);

		Ship3A.Invoke("Ship3AGo", 70);
		Ship7A.Invoke("Ship7AGo", 70);
		Ship4E.Invoke("Ship4EGo", 70);
		Ship8E.Invoke("Ship8EGo", 70);
		
		Ship2C2.Invoke("Ship2CGo", 75);
		Ship6C2.Invoke("Ship6CGo", 75);

		Ship3D2.Invoke("Ship3DGo", 79);
		Ship7D2.Invoke("Ship7DGo", 79);
		
		Ship1A2.Invoke("Ship1AGo", 81);
		Ship5A2.Invoke("Ship5AGo", 81);
		
		Ship2B2.Invoke("Ship2BGo", 85);
		Ship6B2.Invoke("Ship6BGo", 85);
		
		Ship4E2.Invoke("Ship4EGo", 88);
		Ship8E2.Invoke("Ship8EGo", 88);
		
		Ship3C2.Invoke("Ship3CGo", 93);
		Ship7C2.Invoke("Ship7CGo", 93);
		
		Ship2A2.Invoke("Ship2AGo", 96);
		Ship6A2.Invoke("Ship6AGo", 96);
		
		Ship4D2.Invoke("Ship4DGo", 100);
		Ship8D2.Invoke("Ship8DGo", 100);
		
		Ship1E2.Invoke("Ship1EGo", 103);
		Ship2E2.Invoke("Ship2EGo", 103);
		Ship5E2.Invoke("Ship5EGo", 103);
		Ship6E2.Invoke("Ship6EGo", 103);
		
		Ship3A2.Invoke("Ship3AGo", 109);
		Ship4A2.Invoke("Ship4AGo", 109);
		Ship7A2.Invoke("Ship7AGo", 109);
		Ship8A2.Invoke("Ship8AGo", 109);
		
		Ship1D2.Invoke("Ship1DGo", 113);
		Ship5D2.Invoke("Ship5DGo", 113);
		
		Ship4C2.Invoke("Ship4CGo", 115);
		Ship8C2.Invoke("Ship8CGo", 115);
		
		Ship3E2.Invoke("Ship3EGo", 118);
		Ship7E2.Invoke("Ship7EGo", 118);
		
		Ship1C2.Invoke("Ship1CGo", 123);
		Ship5C2.Invoke("Ship5CGo", 123);
		
		Ship2D2.Invoke("Ship2DGo", 126);
		Ship6D2.Invoke("Ship6DGo", 126);
	}
	
	/// <summary>
	/// All four clips start in the same call. Fly runs 2.5 s later to play the fly-away clips and
	/// start music.
	/// </summary>
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		
		animSmash.Play("Smash");
		
		Invoke("Fly", 2.5f);
	}
	
	/// <summary>
	/// Music plays only if the Music preference is 1. Whether it is heard is decided each frame by
	/// LevelMusic in Update.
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
		// Because this runs every frame, toggling LevelMusic takes effect at once for both the
		// music and the rumble source.
		if (PlayerPrefs.GetInt("LevelMusic") == 0) {
			audio.mute = true;
			Rumble.mute = true;
		} else {
			audio.mute = false;
			Rumble.mute = false;
		}
		
		// The renderer state set here is read further down to decide whether a win also adds to
		// GridCount.
		if (PlayerPrefs.GetInt ("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		
		// Values changed later in this Update reach these animators on the following frame.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		// Win condition: no ships left by the ShipNum preference while Head is alive. Grading in
		// LevelEnd uses Health at the time it runs.
		if (PlayerPrefs.GetInt("ShipNum") < 1 && Head.Health > 0) {
			// Turning off the pause button's collider prevents pausing during the result screen.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0);
		}
		
		// The tap counts only after a win, once Touch has armed it. GetMouseButtonDown(0) also
		// fires for a first touch on touch screens.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true) {
			
			// Clearing the flag at once means later presses are ignored until Touch sets it again.
			TouchEnabled = false;
			// A queued Touch can still be waiting, because LevelEnd always adds a 6.5 s one.
			// Cancelling it stops the tap from being re-armed after this press.
			CancelInvoke("Touch");
			
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			
			// Hidden-grid wins are tallied separately in GridCount.
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			
			// The FadeOUT and LoadOUT clips run on the IN animators before the scene change 0.25 s
			// later.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// Grading works like this: Health 70 gives 3 stars, with the tap at 6.5 s. Health 40 fails
	/// &gt; 65 but passes 30 &lt; 40 &lt; 70, giving 2 stars and an extra Touch at 6.0 s. Health 10
	/// reaches the last branch for 1 star and a Touch at 5.5 s. The earliest queued Touch arms the
	/// tap.
	/// </summary>
	void LevelEnd () {
		Invoke("Touch", 6.5f);
		if (Head.Health > 65) {
			Stars = 3;
			// The top grade writes Stars55 outright and sets the 3Stars55 flag. The other grades
			// write only when they beat the stored value.
			PlayerPrefs.SetInt("Stars55", 3);
			PlayerPrefs.SetInt("3Stars55", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke("Touch", 6.0f);
			if (PlayerPrefs.GetInt("Stars55") < 2) {
				PlayerPrefs.SetInt("Stars55", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars55") < 1) {
				PlayerPrefs.SetInt("Stars55", 1);
			}
		}
	}
	
	/// <summary>
	/// Plays only when the Sound preference is 1. Mute state is set separately in Update.
	/// </summary>
	void Rumbling () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			Rumble.Play();
		}
	}
	
	/// <summary>
	/// A time scale of 0 stops scheduled launches and rumbles along with gameplay, and the pause
	/// button stays disabled until Resume.
	/// </summary>
	void MMlogo () {
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}
	
	/// <summary>
	/// Same freeze as MMlogo, but first stores the ShipEseen flag in PlayerPrefs.
	/// </summary>
	void SLogoE () {
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt("ShipEseen", 1);
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// Restores normal time, so the pending Invoke timers continue, and re-enables the pause
	/// button.
	/// </summary>
	void Resume () {
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// Called only from the Invoke calls queued by LevelEnd.
	/// </summary>
	void Touch () {
		TouchEnabled = true;
	}
	
	/// <summary>
	/// Switches to the scene at build index 4.
	/// </summary>
	void LevelMenu () {
		Application.LoadLevel(4);
	}
}
