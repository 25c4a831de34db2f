/*
 * Runs one timed level. Start fades the scene in, starts a repeating rumble and a countdown, and
 * sets a fixed timetable of ship launches; each launch is a delayed call, by method name, to a Go
 * method on one ship component. Update copies PlayerPrefs settings onto audio, the grid and the
 * animators every frame. It also watches for the win: the ShipNum pref below 1 while Head still
 * has health. LevelEnd then turns Head.Health into a star rating and saves it, and a Touch call a
 * few seconds later lets one tap record the win and load scene 4. The PlayerPrefs key Victory
 * carries the won state between these steps.
 */
using UnityEngine;

public class Level58 : MonoBehaviour {

	/// <summary>
	/// Its renderer is shown or hidden every frame from the Grid pref. If the grid is hidden at the
	/// winning tap, GridCount also goes up.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Start replaces this with the second AudioSource on this GameObject, so a value set in the
	/// Inspector is not kept.
	/// </summary>
	public AudioSource Rumble;

	/// <summary>
	/// Ship components come in up to three copies per type: no suffix, 2 and 3. Start launches the
	/// ones it uses through Invoke by name, so each string must match a method on that component's
	/// class.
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
	/// Its Health decides both whether the level counts as won and how many stars LevelEnd gives.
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
	
	public bool Victory;
	/// <summary>
	/// Only Touch sets this to true, after LevelEnd. While it is false, taps on the result screen
	/// are ignored.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	/// <summary>
	/// Stays 0 until LevelEnd sets 1, 2 or 3. Update copies it every frame into the three star
	/// animators.
	/// </summary>
	public int Stars;

	void Start () 
	{
		// The second AudioSource becomes the rumble. With fewer than two sources on this
		// GameObject, the index throws.
		AudioSource[] audios = GetComponents <AudioSource>();
		Rumble = audios [1];
		// The rumble plays first at 15 s and then every 18 s: at 15, 33, 51 s and so on.
		InvokeRepeating("Rumbling", 15f, 18f);

		// Reset the shared won flag. Otherwise a 1 left in PlayerPrefs would show the victory
		// animator at once and block the win check in Update.
		PlayerPrefs.SetInt ("Victory", 0);
		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		// The countdown starts at 1 s, and Fly follows 2.5 s later, at 3.5 s.
		Invoke ("Countdown", 1f);

		// Each call runs the named Go method on that ship after the delay in seconds. Most waves
		// are eight ships at one delay, every 10 s from 4 to 94 s, then smaller groups at 104 and
		// 110 s and eight ships at 118 s. Invoke runs on scaled time, so while MMlogo or SLogoE
		// hold timeScale at 0, the whole timetable waits.
		Ship2B3.Invoke ("Ship2BGo", 4);
		Ship6B3.Invoke ("Ship6BGo", 4);
		Ship4D3.Invoke ("Ship4DGo", 4);
		Ship8D3.Invoke ("Ship8DGo", 4);
		Ship1C3.Invoke ("Ship1CGo", 4);
		Ship5C3.Invoke ("Ship5CGo", 4);
		Ship3E3.Invoke ("Ship3EGo", 4);
		Ship7E3.Invoke ("Ship7EGo", 4);

		Ship2E3.Invoke ("Ship2EGo", 14);
		Ship6E3.Invoke ("Ship6EGo", 14);
		Ship1D3.Invoke ("Ship1DGo", 14);
		Ship5D3.Invoke ("Ship5DGo", 14);
		Ship4C3.Invoke ("Ship4CGo", 14);
		Ship8C3.Invoke ("Ship8CGo", 14);
		Ship3A3.Invoke ("Ship3AGo", 14);
		Ship7A3.Invoke ("Ship7AGo", 14);

		Ship2A3.Invoke ("Ship2AGo", 24);
		Ship6A3.Invoke ("Ship6AGo", 24);
		Ship4E.Invoke ("Ship4EGo", 24);
		Ship8E.Invoke ("Ship8EGo", 24);
		Ship1B.Invoke ("Ship1BGo", 24);
		Ship5B.Invoke ("Ship5BGo", 24);
		Ship3D.Invoke ("Ship3DGo", 24);
		Ship7D.Invoke ("Ship7DGo", 24);

		Ship2D.Invoke ("Ship2DGo", 34);
		Ship6D.Invoke ("Ship6DGo", 34);
		Ship1E.Invoke ("Ship1EGo", 34);
		Ship5E.Invoke ("Ship5EGo", 34);
		Ship4B.Invoke ("Ship4BGo", 34);
		Ship8B.Invoke ("Ship8BGo", 34);
		Ship3C.Invoke ("Ship3CGo", 34);
		Ship7C.Invoke ("Ship7CGo", 34);

		Ship2B.Invoke ("Ship2BGo", 44);
		Ship6B.Invoke ("Ship6BGo", 44);
		Ship1D.Invoke ("Ship1DGo", 44);
		Ship5D.Invoke ("Ship5DGo", 44);
		Ship4A.Invoke ("Ship4AGo", 44);
		Ship8A.Invoke ("Ship8AGo", 44);
		Ship3E.Invoke ("Ship3EGo", 44);
		Ship7E.Invoke ("Ship7EGo", 44);

		Ship2E.Invoke ("Ship2EGo", 54);
		Ship6E.Invoke ("Ship6EGo", 54);
		Ship1A.Invoke ("Ship1AGo", 54);
		Ship5A.Invoke ("Ship5AGo", 54);
		Ship4D.Invoke ("Ship4DGo", 54);
		Ship8D.Invoke ("Ship8DGo", 54);
		Ship3B.Invoke ("Ship3BGo", 54);
		Ship7B.Invoke ("Ship7BGo", 54);

		Ship2C.Invoke ("Ship2CGo", 64);
		Ship6C.Invoke ("Ship6CGo", 64);
		Ship1E2.Invoke ("Ship1EGo", 64);
		Ship5E2.Invoke ("Ship5EGo", 64);
		Ship4B2.Invoke ("Ship4BGo", 64);
		Ship8B2.Invoke ("Ship8BGo", 64);
		Ship3A.Invoke ("Ship3AGo", 64);
		Ship7A.Invoke ("Ship7AGo", 64);

		Ship4C.Invoke ("Ship4CGo", 74);
		Ship8C.Invoke ("Ship8CGo", 74);
		Ship3E2.Invoke ("Ship3EGo", 74);
		Ship7E2.Invoke ("Ship7EGo", 74);
		Ship2A.Invoke ("Ship2AGo", 74);
		Ship6A.Invoke ("Ship6AGo", 74);
		Ship1B2.Invoke ("Ship1BGo", 74);
		Ship5B2.Invoke ("Ship5BGo", 74);

		Ship1C.Invoke ("Ship1CGo", 84);
		Ship5C.Invoke ("Ship5CGo", 84);
		Ship3B2.Invoke ("Ship3BGo", 84);
		Ship7B2.Invoke ("Ship7BGo", 84);
		Ship2E2.Invoke ("Ship2EGo", 84);
		Ship6E2.Invoke ("Ship6EGo", 84);
		Ship4A2.Invoke ("Ship4AGo", 84);
		Ship8A2.Invoke ("Ship8AGo", 84);

		Ship4E2.Invoke ("Ship4EGo", 94);
		Ship8E2.Invoke ("Ship8EGo", 94);
		Ship2B2.Invoke ("Ship2BGo", 94);
		Ship6B2.Invoke ("Ship6BGo", 94);
		Ship1A2.Invoke ("Ship1AGo", 94);
		Ship5A2.Invoke ("Ship5AGo", 94);
		Ship3C2.Invoke ("Ship3CGo", 94);
		Ship7C2.Invoke ("Ship7CGo", 94);

		Ship3A2.Invoke ("Ship3AGo", 104);
		Ship7A2.Invoke ("Ship7AGo", 104);
		Ship2C2.Invoke ("Ship2CGo", 104);
		Ship6C2.Invoke ("Ship6CGo", 104);
		Ship2A2.Invoke ("Ship2AGo", 110);
		Ship6A2.Invoke ("Ship6AGo", 110);
		Ship1C2.Invoke ("Ship1CGo", 110);
		Ship5C2.Invoke ("Ship5CGo", 110);
		Ship4C2.Invoke ("Ship4CGo", 110);
		Ship8C2.Invoke ("Ship8CGo", 110);

		Ship1D2.Invoke ("Ship1DGo", 118);
		Ship2D2.Invoke ("Ship2DGo", 118);
		Ship3D2.Invoke ("Ship3DGo", 118);
		Ship4D2.Invoke ("Ship4DGo", 118);
		Ship5D2.Invoke ("Ship5DGo", 118);
		Ship6D2.Invoke ("Ship6DGo", 118);
		Ship7D2.Invoke ("Ship7DGo", 118);
		Ship8D2.Invoke ("Ship8DGo", 118);
	}

	void Countdown ()
	{
		// The four clips start in the same frame. Fly is scheduled 2.5 s after them.
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");

		Invoke ("Fly", 2.5f);
	}

	void Fly ()
	{
		// Music plays only when the Music pref is exactly 1. A missing key reads as 0, so the
		// level stays silent.
		if(PlayerPrefs.GetInt ("Music") == 1)
		{
			audio.Play();
		}

		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
	}

	void Update () 
	{
		// Update re-reads the mute setting every frame, so a change to LevelMusic during play
		// takes effect at once. It is separate from the Music check in Fly and the Sound check in
		// Rumbling.
		if (PlayerPrefs.GetInt ("LevelMusic") == 0) {
			audio.mute = true;
			Rumble.mute = true;

		} 

		else {
			audio.mute = false;
			Rumble.mute = false;
		}

		if (PlayerPrefs.GetInt ("Grid") == 1) {
			Grid.renderer.enabled = true;
		}
		
		else {
			Grid.renderer.enabled = false;
		}

		// The victory animator receives the raw pref value: 0 during play and 1 once the win check
		// fires.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		animTap.SetBool ("TouchEnabled", TouchEnabled);
		
		
		// ShipNum is read from PlayerPrefs, so whatever removes ships must keep that key current.
		// The Victory == 0 test makes this block fire once, because setting Victory to 1 here
		// stops it on the next frame. LevelEnd with delay 0 runs on a later invoke pass, not
		// inside this call.
		if (PlayerPrefs.GetInt ("ShipNum") < 1 && Head.Health > 0 && PlayerPrefs.GetInt ("Victory") == 0) {
			// Turns off the pause button's collider, so the button takes no clicks on the result
			// screen.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);		
			Invoke ("LevelEnd", 0f);
		}			
		
		
		// The exit tap needs the won flag and TouchEnabled. Clearing TouchEnabled and cancelling
		// every pending Touch call keeps a second tap from counting the win again.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) {
			TouchEnabled = false;
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);	
			
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);
			}
			
			// The fade-out states play on the same animators that ran the fade-in.
			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");

			// The menu loads 0.25 s later, which gives the fade-out that long to run.
			Invoke ("LevelMenu", 0.25f);
		}			
		
	}		

	void LevelEnd ()
	{
		// LevelEnd always schedules Touch at 6.5 s. The 2-star and 1-star branches add an earlier
		// Touch at 6 s or 5.5 s, so the tap opens sooner there. The tap in Update cancels
		// whichever Touch calls are still pending.
		Invoke ("Touch", 6.5f);
		
		// The ranges overlap, but the else-if order settles them. Health 80 gives 3 stars. Health
		// 50 fails the first test and gives 2. Health 20 fails the first two tests and gives 1.
		// Any Health above 0 matches one branch.
		if (Head.Health > 65) {
			Stars = 3;
			// 3 is the top rating, so it is saved without comparing. 3Stars58 records a three-star
			// clear.
			PlayerPrefs.SetInt ("Stars58", 3);
			PlayerPrefs.SetInt ("3Stars58", 1);
		} 
		
		else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke ("Touch", 6f);
			
			// Keeps the best saved rating, so a stored 3 is not lowered to 2.
			if (PlayerPrefs.GetInt ("Stars58") < 2) {
				PlayerPrefs.SetInt ("Stars58", 2);
			}
		}
		
		else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			
			// This only raises a saved 0 to 1.
			if (PlayerPrefs.GetInt ("Stars58") < 1) {
				PlayerPrefs.SetInt ("Stars58", 1);
			}
		}
	}

	void Rumbling ()
	{
		// The rumble plays only when the Sound pref is 1. Its mute state is set separately in
		// Update from LevelMusic.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Rumble.Play ();
		}
	}

	void MMlogo ()
	{
		// With timeScale at 0, scaled time stops, so pending Invoke calls and ship launches wait.
		// The pause button is switched off so it takes no clicks meanwhile. Resume undoes both.
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}

	void SLogoE ()
	{
		Pause.btnPause.collider2D.enabled = false;
		// Does the same freeze as MMlogo and also stores ShipEseen as 1 in PlayerPrefs.
		PlayerPrefs.SetInt ("ShipEseen", 1);
		Time.timeScale = 0;
	}

	void Resume ()
	{
		// Restores normal time and the pause button after MMlogo or SLogoE.
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}

	void Touch ()
	{
		// Opens the exit tap that Update checks for.
		TouchEnabled = true;
	}

	void LevelMenu ()
	{
		// Loads the scene at build index 4.
		Application.LoadLevel (4);
	}
}
