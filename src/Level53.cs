/*
 * Plays one timed wave level and scores it into the Stars53 and 3Stars53 preferences. Start resets
 * the shared Victory preference, plays the intro fades, chains Countdown and Fly, and schedules
 * ship launches from 4 s to 150 s by invoking named Go methods on ship components. Update polls
 * PlayerPrefs each frame for mute, grid and animator parameters and detects the win once ShipNum
 * falls below 1 with Head.Health above zero. LevelEnd then sets the star count and arms a delayed
 * Touch, after which one tap records the win and loads scene 4.
 */
using UnityEngine;

public class Level53 : MonoBehaviour 

{

	/// <summary>
	/// Update toggles only its renderer from the Grid preference; that renderer state is also read
	/// when counting a win.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Start overwrites this with the second AudioSource on the object.
	/// </summary>
	public AudioSource Rumble;
	
	/// <summary>
	/// These are three instances per ship type. The Go method invoked on each is named after its
	/// type, not its suffix, so Ship2A3 receives "Ship2AGo".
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
	/// Health must be above 0 for the win to register, and its value picks the star grade.
	/// </summary>
	public Head Head;
	public Counter Counter;
	/// <summary>
	/// btnPause's collider is disabled at victory and during freezes and re-enabled only by Resume.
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
	/// Gate for the closing tap; only a Touch invoke from LevelEnd sets it, and animTap mirrors it
	/// every frame.
	/// </summary>
	public bool TouchEnabled; 
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	/// <summary>
	/// Stays 0 until LevelEnd; all three star animators read it every frame.
	/// </summary>
	public int Stars;

	/// <summary>
	/// Everything later in the level hangs off the timers scheduled in this method.
	/// </summary>
	void Start () //The levels will all start from here with the opening animations
	{
		AudioSource[] sources = GetComponents<AudioSource>();
		// This needs a second AudioSource on this object or it throws IndexOutOfRangeException.
		// Music plays through the audio property, which resolves to the first.
		Rumble = sources[1];
		// Rumbling is first tried at 15 s and then every 18 s of scaled time.
		InvokeRepeating("Rumbling", 15.0f, 18.0f);
		
		// Resets a flag that an earlier level may have left at 1, which would block the win check.
		PlayerPrefs.SetInt("Victory", 0);
		
		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		
		// The countdown starts at 1 s and the fly-off at 3.5 s, ahead of the first launch at 4 s.
		Invoke ("Countdown",1f);
		



		// Each call runs the named method on that ship component after the delay. A misspelt or
		// renamed method is only noticed at run time.
		Ship2A3.Invoke("Ship2AGo", 4f);
		Ship7A3.Invoke("Ship7AGo", 4f);
		
		Ship3E3.Invoke("Ship3EGo", 7f);
		Ship6E3.Invoke("Ship6EGo", 7f);
		
		// A wave can be a single ship, as here at 11 s and again at 127 s and 130 s.
		Ship1C3.Invoke("Ship1CGo", 11f);
		
		Ship4D3.Invoke("Ship4DGo", 14f);
		Ship5D3.Invoke("Ship5DGo", 14f);
		
		Ship3A3.Invoke("Ship3AGo", 18f);
		Ship6A3.Invoke("Ship6AGo", 18f);
		
		Ship2E3.Invoke("Ship2EGo", 21f);
		Ship7E3.Invoke("Ship7EGo", 21f);
		
		Ship1D3.Invoke("Ship1DGo", 26f);
		Ship8D3.Invoke("Ship8DGo", 26f);
		
		Ship4B.Invoke("Ship4BGo", 28f);
		Ship5B.Invoke("Ship5BGo", 28f);
		
		Ship1C.Invoke("Ship1CGo", 32f);
		Ship2C.Invoke("Ship2CGo", 32f);
		Ship7C.Invoke("Ship7CGo", 32f);
		Ship8C.Invoke("Ship8CGo", 32f);
		
		Ship3A.Invoke("Ship3AGo", 36f);
		Ship4A.Invoke("Ship4AGo", 36f);
		
		Ship5D.Invoke("Ship5DGo", 39f);
		Ship6D.Invoke("Ship6DGo", 39f);
		
		Ship3E.Invoke("Ship3EGo", 43f);
		Ship4E.Invoke("Ship4EGo", 43f);
		Ship5E.Invoke("Ship5EGo", 43f);
		Ship6E.Invoke("Ship6EGo", 43f);
		
		Ship1B.Invoke("Ship1BGo", 51f);
		Ship2B.Invoke("Ship2BGo", 51f);
		Ship7B.Invoke("Ship7BGo", 51f);
		Ship8B.Invoke("Ship8BGo", 51f);
		
		Ship3C.Invoke("Ship3CGo", 55f);
		Ship4C.Invoke("Ship4CGo", 55f);
		Ship5C.Invoke("Ship5CGo", 55f);
		Ship6C.Invoke("Ship6CGo", 55f);
		
		Ship7A.Invoke("Ship7AGo", 59f);
		Ship8A.Invoke("Ship8AGo", 59f);
		
		Ship1D.Invoke("Ship1DGo", 62f);
		Ship2D.Invoke("Ship2DGo", 62f);
		
		Ship1E.Invoke("Ship1EGo", 65f);
		Ship2E.Invoke("Ship2EGo", 65f);
		Ship7E.Invoke("Ship7EGo", 65f);
		Ship8E.Invoke("Ship8EGo", 65f);
		
		Ship3B.Invoke("Ship3BGo", 73f);
		// Sets can be mixed within one wave: Ship4B and Ship5B already launched at 28 s, so this
		// wave uses Ship4B2 and Ship5B2 alongside Ship3B and Ship6B.
		Ship4B2.Invoke("Ship4BGo", 73f);
		Ship5B2.Invoke("Ship5BGo", 73f);
		Ship6B.Invoke("Ship6BGo", 73f);
		
		Ship2A.Invoke("Ship2AGo", 77f);
		Ship6A.Invoke("Ship6AGo", 77f);
		
		Ship3D.Invoke("Ship3DGo", 80f);
		Ship4D.Invoke("Ship4DGo", 80f);

		Ship7B2.Invoke("Ship7BGo", 83f);
		Ship8B2.Invoke("Ship8BGo", 83f);

		Ship1C2.Invoke("Ship1CGo", 85f);
		Ship2C2.Invoke("Ship2CGo", 85f);

		Ship4E2.Invoke("Ship4EGo", 88f);
		Ship8E2.Invoke("Ship8EGo", 88f);

		Ship3C2.Invoke("Ship3CGo", 94f);
		Ship7C2.Invoke("Ship7CGo", 94f);

		Ship5D2.Invoke("Ship5DGo", 97f);
		Ship6D2.Invoke("Ship6DGo", 97f);

		Ship1B2.Invoke("Ship1BGo", 99f);
		Ship2B2.Invoke("Ship2BGo", 99f);

		Ship1A.Invoke("Ship1AGo", 104f);
		Ship5A.Invoke("Ship5AGo", 104f);

		Ship4C2.Invoke("Ship4CGo", 108f);
		Ship8C2.Invoke("Ship8CGo", 108f);

		Ship2E2.Invoke("Ship2EGo", 112f);
		Ship6E2.Invoke("Ship6EGo", 112f);

		Ship3D2.Invoke("Ship3DGo", 116f);
		// This wave also mixes sets, pairing the 2-suffixed Ship3D2 with the unsuffixed Ship7D.
		Ship7D.Invoke("Ship7DGo", 116f);

		Ship3A2.Invoke("Ship3AGo", 119f);
		Ship4A2.Invoke("Ship4AGo", 119f);

		Ship5C2.Invoke("Ship5CGo", 121f);
		Ship6C2.Invoke("Ship6CGo", 121f);

		Ship1D2.Invoke("Ship1DGo", 124f);
		Ship2D2.Invoke("Ship2DGo", 124f);
		
		Ship7E2.Invoke("Ship7EGo", 127f);

		Ship3E2.Invoke("Ship3EGo", 130f);

		Ship5A2.Invoke("Ship5AGo", 134f);
		Ship6A2.Invoke("Ship6AGo", 134f);

		Ship7D2.Invoke("Ship7DGo", 137f);
		Ship8D2.Invoke("Ship8DGo", 137f);

		Ship1A2.Invoke("Ship1AGo", 139f);
		Ship2A2.Invoke("Ship2AGo", 139f);

		Ship3B2.Invoke("Ship3BGo", 142f);
		Ship6B2.Invoke("Ship6BGo", 142f);

		Ship4D2.Invoke("Ship4DGo", 144f);
		Ship8D.Invoke("Ship8DGo", 144f);

		Ship1E2.Invoke("Ship1EGo", 145f);
		Ship5E2.Invoke("Ship5EGo", 145f);

		Ship7A2.Invoke("Ship7AGo", 150f);
		Ship8A2.Invoke("Ship8AGo", 150f);

	}


	/// <summary>
	/// All four clips start together, and Fly follows after 2.5 s.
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
	/// Music starts only when the Music preference is 1, and the three digit animators then play
	/// their fly-off clips.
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
	/// State is re-read from PlayerPrefs every frame, so settings changed from the pause menu apply
	/// immediately.
	/// </summary>
	void Update () 
	{
		
		// A LevelMusic of 0 mutes both the music and the rumble; any other value unmutes them.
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
		
		// This follows the preference, so it stays at 0 until the check below flags the win.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);	
		animTap.SetBool("TouchEnabled", TouchEnabled);
		// The Victory == 0 test plus the write inside makes this fire once. LevelEnd is invoked
		// with no delay rather than called directly.
		if (PlayerPrefs.GetInt ("ShipNum") < 1 && Head.Health > 0 && PlayerPrefs.GetInt ("Victory") == 0) {
			Pause.btnPause.collider2D.enabled = false;	
			
			PlayerPrefs.SetInt ("Victory", 1);
			
			Invoke ("LevelEnd", 0f);
			
		}
		
		// The tap is accepted only after victory and once Touch has armed it. Clearing the flag
		// and cancelling every pending Touch stops a second Touch from re-arming it during the
		// fade.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) {
			
			TouchEnabled = false;
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);
			
			// A win counts toward GridCount only when the grid renderer is currently hidden.
			if (!Grid.renderer.enabled) {
				
				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);
			}
			
			// The fade-out clips play on the animFadeIN and animLoadIN animators, and the scene
			// change waits 0.25 s.
			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// The first matching branch wins: 70 gives 3 stars, 50 gives 2, and 31 still gives 2 while 30
	/// falls through to 1. A health of 0 or less sets nothing, but Update never calls this in that
	/// case. The 6.5 s Touch always runs, and the 2- and 1-star cases add an earlier one at 6 s or
	/// 5.5 s.
	/// </summary>
	void LevelEnd () 
	{
		Invoke ("Touch", 6.5f);
		
		if (Head.Health > 65) {
			Stars = 3;
			// Writing 3 directly is safe for the best score because no grade is higher.
			PlayerPrefs.SetInt ("Stars53", 3);
			PlayerPrefs.SetInt ("3Stars53", 1);
		} else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke ("Touch", 6f);
			// The stored best is only raised, never lowered, by a weaker replay.
			if (PlayerPrefs.GetInt ("Stars53") < 2) {
				PlayerPrefs.SetInt ("Stars53", 2);
			}
		} else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			if (PlayerPrefs.GetInt ("Stars53") < 1) {
				PlayerPrefs.SetInt ("Stars53", 1);
			}
		}
	}
	
	
	/// <summary>
	/// Each repeating tick plays the rumble only when the Sound preference is 1.
	/// </summary>
	void Rumbling ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Rumble.Play ();
			
		}
	}
	
	/// <summary>
	/// Freezing time suspends every scaled Invoke in this level, including the remaining launches,
	/// until Resume.
	/// </summary>
	void MMlogo ()
	{
		Time.timeScale = 0.0f;
		Pause.btnPause.collider2D.enabled = false;
	}
	
	/// <summary>
	/// Same freeze as MMlogo, and it also stores ShipEseen as 1.
	/// </summary>
	void SLogoE ()
	{
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt ("ShipEseen", 1);
		Time.timeScale = 0.0f;
	}
	
	
	/// <summary>
	/// Restores normal time so the frozen timers continue, and makes the pause button usable again.
	/// </summary>
	void Resume ()
	{
		Time.timeScale = 1f;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// May run twice after one win; only the first call changes anything.
	/// </summary>
	void Touch ()
	{
		TouchEnabled = true;
		
	}
	
	/// <summary>
	/// Loads the scene at build index 4.
	/// </summary>
	void LevelMenu ()
	{
		Application.LoadLevel (4);
	}
}
