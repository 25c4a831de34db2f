/*
 * Runs one timed wave level. On start it resets the shared Victory preference, plays the fade and
 * load intros, and starts the countdown chain, which is Countdown and then Fly 2.5 s later. It
 * also schedules each ship launch by calling Invoke on a ship component with a fixed delay and a
 * method name. Update then polls PlayerPrefs every frame to mute audio, show the grid and drive
 * the victory, star and tap animators. Once the ShipNum preference drops below 1 while Head.Health
 * is above zero, victory is flagged once, LevelEnd turns health into 1 to 3 stars for this level,
 * and after a delayed Touch a single tap records the win and loads scene 4.
 */
using UnityEngine;

public class Level52 : MonoBehaviour 
{
						/// <summary>
						/// Only its renderer is used: Update shows it when the Grid preference is
						/// 1, and a win tapped while it is hidden also increments GridCount.
						/// </summary>
						public GameObject Grid;
						/// <summary>
						/// Start replaces any Inspector value with the second AudioSource on this
						/// object, and Update mutes it together with the music.
						/// </summary>
						public AudioSource Rumble;
	
						/// <summary>
						/// There are three instances of each ship type: unsuffixed, suffix 2 and
						/// suffix 3. Start launches each one by invoking the Go method named after
						/// its type, so Ship3A3 still receives "Ship3AGo".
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
	
						/// <summary>
						/// Its Health decides both whether the level counts as won and how many
						/// stars LevelEnd awards.
						/// </summary>
						public Head Head;
						public Counter Counter;
						/// <summary>
						/// Its btnPause collider is switched off on victory and by the freeze
						/// methods, and switched back on only in Resume.
						/// </summary>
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
						/// Stays false until a Touch invoke scheduled by LevelEnd sets it, so the
						/// closing tap cannot fire during the results animations. Update also
						/// copies it to animTap every frame.
						/// </summary>
						public bool TouchEnabled; 
						public Animator animStar1;
						public Animator animStar2;
						public Animator animStar3;
                        public Animator animTap;
						/// <summary>
						/// Zero until LevelEnd sets it to 1, 2 or 3; Update copies it to all three
						/// star animators every frame.
						/// </summary>
						public int Stars;

	/// <summary>
	/// Runs once at scene load; after this, everything is driven by the Invoke timers set here and
	/// by polling in Update.
	/// </summary>
	void Start () //The levels will all start from here with the opening animations
    {
		AudioSource[] sources = GetComponents<AudioSource>();
		// Index 1 is the second AudioSource on this object, so the object needs at least two or
		// this throws IndexOutOfRangeException. The audio property used in Fly and Update resolves
		// through GetComponent to the first one.
		Rumble = sources[1];
		// The first rumble attempt comes at 15 s and then every 18 s (33, 51, ...), each gated on
		// the Sound preference inside Rumbling.
		InvokeRepeating("Rumbling", 15.0f, 18.0f);

		// Clears a Victory value that may still be 1 from an earlier level; otherwise the win
		// check in Update would never fire.
		PlayerPrefs.SetInt("Victory", 0);

		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
	
		// Countdown runs at 1 s and Fly at 3.5 s, just before the first ships at 4 s.
		Invoke ("Countdown",1f);




		// Each call runs the named method on that ship component after the given seconds of scaled
		// time. The names are plain strings, so renaming a Go method breaks its launch only at run
		// time. Waves share a delay and run from 4 s to the last pair at 147 s.
		Ship1C.Invoke("Ship1CGo", 4f);
		Ship8C.Invoke("Ship8CGo", 4f);

		Ship2D.Invoke("Ship2DGo", 7f);
		Ship7D.Invoke("Ship7DGo", 7f);

		Ship3A3.Invoke("Ship3AGo", 9f);
		Ship6A3.Invoke("Ship6AGo", 9f);

		Ship4B.Invoke("Ship4BGo", 11f);
		Ship5B.Invoke("Ship5BGo", 11f);

		Ship2E3.Invoke("Ship2EGo", 16f);
		Ship3E3.Invoke("Ship3EGo", 16f);
		Ship6E3.Invoke("Ship6EGo", 16f);
		Ship7E3.Invoke("Ship7EGo", 16f);

		Ship4D3.Invoke("Ship4DGo", 20f);
		Ship8D3.Invoke("Ship8DGo", 20f);
		
		Ship1D3.Invoke("Ship1DGo", 22f);
		Ship5D3.Invoke("Ship5DGo", 22f);

		Ship4C.Invoke("Ship4CGo", 27f);
		Ship5C.Invoke("Ship5CGo", 27f);

		Ship3D.Invoke("Ship3DGo", 30f);
		Ship6D.Invoke("Ship6DGo", 30f);
		
		Ship2A3.Invoke("Ship2AGo", 32f);
		Ship7A3.Invoke("Ship7AGo", 32f);
		
		Ship1B.Invoke("Ship1BGo", 34f);
		Ship8B.Invoke("Ship8BGo", 34f);
		
		Ship2C.Invoke("Ship2CGo", 39f);
		Ship3C.Invoke("Ship3CGo", 39f);
		Ship6C.Invoke("Ship6CGo", 39f);
		Ship7C.Invoke("Ship7CGo", 39f);
		
		Ship4A.Invoke("Ship4AGo", 42f);
		Ship8A.Invoke("Ship8AGo", 42f);
		
		Ship1A.Invoke("Ship1AGo", 44f);
		Ship5A.Invoke("Ship5AGo", 44f);
		
		Ship1E.Invoke("Ship1EGo", 50f);
		Ship8E.Invoke("Ship8EGo", 50f);
		
		Ship2B.Invoke("Ship2BGo", 55f);
		Ship7B.Invoke("Ship7BGo", 55f);
		
		Ship3A.Invoke("Ship3AGo", 57f);
		Ship6A.Invoke("Ship6AGo", 57f);

		Ship4D.Invoke("Ship4DGo", 59f);
		Ship5D.Invoke("Ship5DGo", 59f);

		Ship2E.Invoke("Ship2EGo", 65f);
		Ship3E.Invoke("Ship3EGo", 65f);
		Ship6E.Invoke("Ship6EGo", 65f);
		Ship7E.Invoke("Ship7EGo", 65f);
		
		// Suffixed instances let a ship type launch again: Ship1C goes at 4 s and Ship1C2 at 71 s.
		Ship1C2.Invoke("Ship1CGo", 71f);
		Ship8C2.Invoke("Ship8CGo", 71f);

		Ship4E.Invoke("Ship4EGo", 77f);
		Ship5E.Invoke("Ship5EGo", 77f);

		Ship3B.Invoke("Ship3BGo", 82f);
		Ship6B.Invoke("Ship6BGo", 82f);
		
		Ship2A.Invoke("Ship2AGo", 84f);
		Ship7A.Invoke("Ship7AGo", 84f);
		
		Ship1D.Invoke("Ship1DGo", 86f);
		Ship8D.Invoke("Ship8DGo", 86f);
		
		Ship2C2.Invoke("Ship2CGo", 91f);
		Ship3C2.Invoke("Ship3CGo", 91f);
		Ship6C2.Invoke("Ship6CGo", 91f);
		Ship7C2.Invoke("Ship7CGo", 91f);

		Ship1B2.Invoke("Ship1BGo", 95f);
		Ship4B2.Invoke("Ship4BGo", 95f);
		Ship5B2.Invoke("Ship5BGo", 95f);
		Ship8B2.Invoke("Ship8BGo", 95f);

		Ship1A2.Invoke("Ship1AGo", 100f);
		Ship2A2.Invoke("Ship2AGo", 100f);
		Ship5A2.Invoke("Ship5AGo", 100f);
		Ship6A2.Invoke("Ship6AGo", 100f);

		Ship3D2.Invoke("Ship3DGo", 104f);
		Ship7D2.Invoke("Ship7DGo", 104f);

		Ship2E2.Invoke("Ship2EGo", 113f);
		Ship3E2.Invoke("Ship3EGo", 113f);
		Ship5E2.Invoke("Ship5EGo", 113f);
		Ship8E2.Invoke("Ship8EGo", 113f);


		Ship1D2.Invoke("Ship1DGo", 118f);
		Ship4D2.Invoke("Ship4DGo", 118f);

		Ship6B2.Invoke("Ship6BGo", 121f);
		Ship7B2.Invoke("Ship7BGo", 121f);

		Ship3A2.Invoke("Ship3AGo", 126f);
		Ship4A2.Invoke("Ship4AGo", 126f);
		Ship7A2.Invoke("Ship7AGo", 126f);
		Ship8A2.Invoke("Ship8AGo", 126f);

		Ship2D2.Invoke("Ship2DGo", 130f);
		Ship6D2.Invoke("Ship6DGo", 130f);

		Ship4C2.Invoke("Ship4CGo", 132f);
		Ship5C2.Invoke("Ship5CGo", 132f);

		Ship6E2.Invoke("Ship6EGo", 139f);
		Ship7E2.Invoke("Ship7EGo", 139f);
		Ship1E2.Invoke("Ship1EGo", 139f);
		Ship4E2.Invoke("Ship4EGo", 139f);

		Ship5D2.Invoke("Ship5DGo", 144f);
		Ship8D2.Invoke("Ship8DGo", 144f);

		Ship2B2.Invoke("Ship2BGo", 147f);
		Ship3B2.Invoke("Ship3BGo", 147f);

	}


	/// <summary>
	/// Starts the 3, 2, 1 and Smash clips in the same frame, so any staggering between them lives
	/// inside the clips themselves.
	/// </summary>
	void Countdown ()
	{
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");
		
		Invoke ("Fly", 2.5f);

	}
	
	/// <summary>
	/// Starts level music only when the Music preference is exactly 1, then plays the fly-off clips
	/// for the three digits.
	/// </summary>
	void Fly ()
	{
		if (PlayerPrefs.GetInt ("Music") == 1) {
			audio.Play (); 
		}
		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");

	}


	
	/// <summary>
	/// Everything here is polled rather than event driven, so preference changes made while paused
	/// take effect on the next frame.
	/// </summary>
	void Update () 
	{

		// Any LevelMusic value other than 0 unmutes both sources. Muting only silences them, so
		// Fly and Rumbling still start playback.
		if (PlayerPrefs.GetInt ("LevelMusic") == 0) {
			audio.mute = true;
			Rumble.mute = true;
		} else {
			audio.mute = false;
			Rumble.mute = false;		
		}
		
		if (PlayerPrefs.GetInt ("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;		
		}

		// This reads the preference rather than a field, so the animator sees 0 from Start until
		// the win check below writes 1.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);	
        animTap.SetBool("TouchEnabled", TouchEnabled);
		// Setting Victory to 1 inside this block makes it run only once per play. If Head.Health
		// has reached 0, this block never runs, so there are no stars and no tap prompt. LevelEnd
		// is deferred through Invoke rather than called directly.
		if (PlayerPrefs.GetInt ("ShipNum") < 1 && Head.Health > 0 && PlayerPrefs.GetInt ("Victory") == 0) {
			Pause.btnPause.collider2D.enabled = false;	
		
			PlayerPrefs.SetInt ("Victory", 1);
			
			Invoke ("LevelEnd", 0f);

		}
		
		// Only the first press after Touch counts. TouchEnabled is cleared at once, and
		// CancelInvoke drops any Touch still pending from LevelEnd, which can queue two, so the
		// flag cannot come back on once the fade starts.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) {
			
			TouchEnabled = false;
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);
			
			// The renderer state was set earlier this frame from the Grid preference, so this
			// counts wins made with the grid turned off.
			if (!Grid.renderer.enabled) {

				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);
			}
			
			// The out clips play on the animFadeIN and animLoadIN animators, and LevelMenu waits
			// 0.25 s for them.
			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}

	/// <summary>
	/// Branches are tested in order, so their overlapping bounds resolve as: above 65 gives 3
	/// stars, otherwise above 30 gives 2, otherwise above 0 gives 1. For example, 65 fails the
	/// first test and gets 2, and 30 fails the second and gets 1. The tap is armed at 6.5 s, or
	/// earlier at 6 s for 2 stars or 5.5 s for 1 star through the extra Touch.
	/// </summary>
	void LevelEnd () 
	{
		Invoke ("Touch", 6.5f);

		if (Head.Health > 65) {
			Stars = 3;
			// Both keys are written unconditionally here, which cannot lower the stored best
			// because 3 is the top.
			PlayerPrefs.SetInt ("Stars52", 3);
			PlayerPrefs.SetInt ("3Stars52", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke ("Touch", 6f);
			// The lower grades only raise Stars52, so a replay with less health keeps the earlier
			// better result.
			if (PlayerPrefs.GetInt ("Stars52") < 2) {
				PlayerPrefs.SetInt ("Stars52", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			if (PlayerPrefs.GetInt ("Stars52") < 1) {
				PlayerPrefs.SetInt ("Stars52", 1);
			}
		}
	}


	/// <summary>
	/// Called by InvokeRepeating; when Sound is not 1, that tick is skipped and the next try comes
	/// 18 s later.
	/// </summary>
	void Rumbling ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Rumble.Play ();
			
		}
	}
	
	/// <summary>
	/// A timeScale of 0 also halts every Invoke timer here, including pending ship launches and the
	/// rumble, until Resume sets it back to 1.
	/// </summary>
	void MMlogo ()
	{
		Time.timeScale = 0.0f;
		Pause.btnPause.collider2D.enabled = false;
	}
	
	/// <summary>
	/// Applies the same freeze as MMlogo and also records ShipEseen as 1.
	/// </summary>
	void SLogoE ()
	{
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt ("ShipEseen", 1);
		Time.timeScale = 0.0f;
	}
	

	/// <summary>
	/// Pending launch delays continue from where they stopped, and the pause button becomes
	/// clickable again.
	/// </summary>
	void Resume ()
	{
		Time.timeScale = 1f;
		Pause.btnPause.collider2D.enabled = true;
	}

	/// <summary>
	/// Can be invoked up to twice per win; the first call arms the tap and a later call just sets
	/// it again.
	/// </summary>
	void Touch ()
	{
		TouchEnabled = true;

	}

	/// <summary>
	/// Loads the scene at build index 4 once the 0.25 s fade delay has passed.
	/// </summary>
	void LevelMenu ()
	{
		Application.LoadLevel (4);
	}
}
