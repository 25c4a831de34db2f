/*
 * Runs one level of the game. Start schedules the fade-in, the countdown, a repeating rumble sound
 * and a fixed timetable of ship launches; each launch calls Invoke on a ship component with that
 * ship's own launch method name. Update runs every frame. It copies PlayerPrefs settings onto the
 * audio and the grid, and feeds Victory, Stars and TouchEnabled into their Animators. When the
 * ShipNum pref drops below 1 with Head.Health still positive, the Victory pref is set and LevelEnd
 * grades the run into stars and enables tapping after a delay. A tap then records the win and
 * loads scene 4.
 */
using UnityEngine;

public class Level57 : MonoBehaviour {
	
	public GameObject Grid;
	
	/// <summary>
	/// Replaced in Start by the second AudioSource on this GameObject, so any Inspector value is
	/// overwritten; the first AudioSource, reached through audio, carries the level music.
	/// </summary>
	public AudioSource Rumble;
	
	/// <summary>
	/// Ship components come in five letters (A to E) with eight numbered types each, and three
	/// instances per type: no suffix, 2 and 3. Start sets an instance in motion only by naming the
	/// Go method that matches its type.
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
	/// Health is read both for the victory test in Update and for the star grade in LevelEnd.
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
	/// Gate for the tap that leaves the level: false from Start, set true only by Touch after
	/// LevelEnd's delay, and cleared again on the tap.
	/// </summary>
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	/// <summary>
	/// Stays 0 until LevelEnd grades the run; Update copies it to all three star Animators every
	/// frame.
	/// </summary>
	public int Stars;
	
	void Start ()
	{
	    // Needs at least two AudioSource components on this GameObject; with fewer, index 1 throws
	    // and the rest of Start never runs, so no ships are scheduled.
	    AudioSource[] audioSources = GetComponents<AudioSource>();
	    Rumble = audioSources[1];
		
		// First rumble at 15 s, then every 18 s; Rumbling checks the Sound pref on each tick.
		InvokeRepeating("Rumbling", 15f, 18f);
		
		// Clears any victory left from a previous level, because Update and the tap handler read
		// this pref rather than a field.
		PlayerPrefs.SetInt("Victory", 0);
		
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// Countdown runs at 1 s and chains Fly 2.5 s later, so the music starts at 3.5 s.
		Invoke ("Countdown", 1f);
		
		// Each call schedules the named method on that ship's own component. Delays are seconds
		// from level start in scaled time, so they stall while timeScale is 0. The name must match
		// the type, e.g. Ship6A3 takes Ship6AGo. This level opens with third-set instances, from 4
		// s to 28 s.
		Ship6A3.Invoke ("Ship6AGo", 4f);
		Ship7A3.Invoke ("Ship7AGo", 4f);

		Ship4C3.Invoke ("Ship4CGo", 6f);
		Ship8C3.Invoke ("Ship8CGo", 6f);

		Ship2B3.Invoke ("Ship2BGo", 8f);
		
		Ship1D3.Invoke ("Ship1DGo", 10f);
		Ship5D3.Invoke ("Ship5DGo", 10f);
		
		Ship3E3.Invoke ("Ship3EGo", 12f);
		Ship6E3.Invoke ("Ship6EGo", 12f);

		Ship1C3.Invoke ("Ship1CGo", 14f);
		Ship5C3.Invoke ("Ship5CGo", 14f);
		
		Ship4D3.Invoke ("Ship4DGo", 16f);
		Ship8D3.Invoke ("Ship8DGo", 16f);

		// First-set instances join from 19 s and carry the schedule until 74 s.
		Ship2B.Invoke ("Ship2BGo", 19f);
		Ship7B.Invoke ("Ship7BGo", 19f);

		Ship3A3.Invoke ("Ship3AGo", 21f);

		Ship2A3.Invoke ("Ship2AGo", 23f);

		Ship7E3.Invoke ("Ship7EGo", 25f);

		Ship2E3.Invoke ("Ship2EGo", 28f);
		
		Ship1D.Invoke ("Ship1DGo", 30f);
		Ship8D.Invoke ("Ship8DGo", 30f);
		
		Ship4C.Invoke ("Ship4CGo", 32f);
		Ship5C.Invoke ("Ship5CGo", 32f);
		
		Ship3B.Invoke ("Ship3BGo", 35f);
		Ship6B.Invoke ("Ship6BGo", 35f);
		
		Ship1C.Invoke ("Ship1CGo", 37f);
		Ship8C.Invoke ("Ship8CGo", 37f);
		
		Ship4D.Invoke ("Ship4DGo", 39f);
		Ship5D.Invoke ("Ship5DGo", 39f);
		
		Ship2C.Invoke ("Ship2CGo", 41f);
		Ship7C.Invoke ("Ship7CGo", 41f);

		Ship3D.Invoke ("Ship3DGo", 44f);
		Ship6D.Invoke ("Ship6DGo", 44f);

		Ship1A.Invoke ("Ship1AGo", 46f);
		Ship8A.Invoke ("Ship8AGo", 46f);
		
		Ship4E.Invoke ("Ship4EGo", 48f);
		Ship5E.Invoke ("Ship5EGo", 48f);

		Ship2A.Invoke ("Ship2AGo", 52f);
		Ship7A.Invoke ("Ship7AGo", 52f);

		Ship3E.Invoke ("Ship3EGo", 54f);
		Ship6E.Invoke ("Ship6EGo", 54f);

		Ship1E.Invoke ("Ship1EGo", 56f);
		Ship8E.Invoke ("Ship8EGo", 56f);

		Ship4A.Invoke ("Ship4AGo", 58f);
		Ship5A.Invoke ("Ship5AGo", 58f);

		Ship2D.Invoke ("Ship2DGo", 61f);
		Ship7D.Invoke ("Ship7DGo", 61f);

		Ship3C.Invoke ("Ship3CGo", 63f);
		Ship6C.Invoke ("Ship6CGo", 63f);

		Ship2E.Invoke ("Ship2EGo", 66f);
		Ship7E.Invoke ("Ship7EGo", 66f);

		
		Ship3A.Invoke ("Ship3AGo", 70f);
		Ship6A.Invoke ("Ship6AGo", 70f);
		
		Ship1B.Invoke ("Ship1BGo", 74f);
		Ship4B.Invoke ("Ship4BGo", 74f);
		Ship5B.Invoke ("Ship5BGo", 74f);
		Ship8B.Invoke ("Ship8BGo", 74f);
		
		// Second-set instances begin at 78 s, mostly in groups of four.
		Ship1C2.Invoke ("Ship1CGo", 78f);
		Ship5C2.Invoke ("Ship5CGo", 78f);
		Ship3C2.Invoke ("Ship3CGo", 78f);
		Ship7C2.Invoke ("Ship7CGo", 78f);

		Ship4A2.Invoke ("Ship4AGo", 81f);
		Ship8A2.Invoke ("Ship8AGo", 81f);
		Ship2A2.Invoke ("Ship2AGo", 81f);
		Ship6A2.Invoke ("Ship6AGo", 81f);

		Ship1D2.Invoke ("Ship1DGo", 86f);
		Ship5D2.Invoke ("Ship5DGo", 86f);
		Ship3D2.Invoke ("Ship3DGo", 86f);
		Ship7D2.Invoke ("Ship7DGo", 86f);
		
		Ship4E2.Invoke ("Ship4EGo", 88f);
		Ship8E2.Invoke ("Ship8EGo", 88f);
		Ship2E2.Invoke ("Ship2EGo", 88f);
		Ship6E2.Invoke ("Ship6EGo", 88f);
		


		
		Ship1A2.Invoke ("Ship1AGo", 94f);
		Ship5A2.Invoke ("Ship5AGo", 94f);
		Ship3A2.Invoke ("Ship3AGo", 94f);
		Ship7A2.Invoke ("Ship7AGo", 94f);
		
		Ship4C2.Invoke ("Ship4CGo", 98f);
		Ship8C2.Invoke ("Ship8CGo", 98f);
		Ship2C2.Invoke ("Ship2CGo", 98f);
		Ship6C2.Invoke ("Ship6CGo", 98f);

		Ship1E2.Invoke ("Ship1EGo", 102f);
		Ship5E2.Invoke ("Ship5EGo", 102f);
		Ship3E2.Invoke ("Ship3EGo", 102f);
		Ship7E2.Invoke ("Ship7EGo", 102f);
		


		Ship4D2.Invoke ("Ship4DGo", 108f);
		Ship8D2.Invoke ("Ship8DGo", 108f);
		Ship2D2.Invoke ("Ship2DGo", 108f);
		Ship6D2.Invoke ("Ship6DGo", 108f);



		// The closing wave at 113 s launches all eight B types of the second set together.
		Ship1B2.Invoke ("Ship1BGo", 113f);
		Ship2B2.Invoke ("Ship2BGo", 113f);
		Ship3B2.Invoke ("Ship3BGo", 113f);
		Ship4B2.Invoke ("Ship4BGo", 113f);
		Ship5B2.Invoke ("Ship5BGo", 113f);
		Ship6B2.Invoke ("Ship6BGo", 113f);
		Ship7B2.Invoke ("Ship7BGo", 113f);
		Ship8B2.Invoke ("Ship8BGo", 113f);
	}
	
	/// <summary>
	/// Plays the 3, 2, 1 and Smash states on the same frame; Fly follows 2.5 s later.
	/// </summary>
	void Countdown ()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke ("Fly", 2.5f);
	}
	
	/// <summary>
	/// Background music starts only when the Music pref is 1; the three Fly clips play either way.
	/// </summary>
	void Fly ()
	{
		 if(PlayerPrefs.GetInt ("Music") == 1)
		{
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update ()
	{
	    // Re-read every frame, so a change to LevelMusic mutes or unmutes the music and the rumble
	    // together; a muted source keeps playing silently.
	    if (PlayerPrefs.GetInt("LevelMusic") == 0)
		{
		    audio.mute = true;
			Rumble.mute = true;
		}
		else
		{
		    audio.mute = false;
			Rumble.mute = false;
		}
		
		// Grid visibility follows the Grid pref each frame; its renderer state is read again at
		// the tap to decide GridCount.
		if (PlayerPrefs.GetInt("Grid") == 1)
		{
		    Grid.renderer.enabled = true;
		}
		else
		{
		    Grid.renderer.enabled = false;
		}
		
		// The Victory pref is 0 or 1 here and drives the victory Animator's integer parameter.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt ("Victory"));
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
	    // Win test: the ShipNum pref below 1 while Head is still alive. Invoke with a delay of 0
	    // runs LevelEnd from Unity's invoke pass instead of inline here.
	    if (PlayerPrefs.GetInt("ShipNum") < 1 && Head.Health > 0)
		{
		    // Disabling the collider stops the pause button from receiving clicks once the result
		    // is shown.
		    Pause.btnPause.collider2D.enabled = false;
			
		    PlayerPrefs.SetInt("Victory", 1);
			Invoke ("LevelEnd", 0f);
		}
		
		// Leaving needs a press this frame, a recorded victory and TouchEnabled set by the delayed
		// Touch, so a tap during the star animation is ignored.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled)
		{
		    // Clearing the flag and cancelling any Touch still pending from LevelEnd stops later
		    // frames from passing this test again before the scene changes.
		    TouchEnabled = false;
		    CancelInvoke ("Touch");
			
			// WinCount rises by one per completed level; GridCount rises only when the level was
			// won with the grid hidden.
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			if (Grid.renderer.enabled == false)
		    {
		        PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
		    }
			
			// The fade and load animators that played the IN states now play the OUT states;
			// LevelMenu waits 0.25 s for them.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// Grades Head.Health into stars. The band conditions overlap, but the else-if order settles
	/// them: above 65 gives 3, above 30 (31–65 for whole numbers) gives 2, and above 0 (up to 30)
	/// gives 1; at 0 or below nothing changes. Touch is always scheduled at 6.5 s, and the lower
	/// grades add an earlier call: Health 45 enables tapping at 6 s, Health 10 at 5.5 s.
	/// </summary>
	void LevelEnd ()
	{
	    Invoke ("Touch",6.5f);
		
		if (Head.Health > 65)
		{
		    Stars = 3;
			// Three stars writes the saved best and the 3Stars57 flag with no comparison, since 3
			// is the top grade.
			PlayerPrefs.SetInt("Stars57", 3);
			PlayerPrefs.SetInt("3Stars57", 1);
		}
		else if (Head.Health > 30 && Head.Health < 70)
		{
		    Stars = 2;
			
			Invoke ("Touch",6f);
			
			// The saved Stars57 only rises: a two-star run after an earlier three-star run leaves
			// 3 in place.
			if (PlayerPrefs.GetInt ("Stars57") < 2)
			{
			    PlayerPrefs.SetInt ("Stars57", 2);
			}
		}
		else if (Head.Health > 0 && Head.Health < 35)
		{
		    Stars = 1;
			
			Invoke ("Touch",5.5f);
			
			// Same rule for one star: a saved 2 or 3 is kept.
			if (PlayerPrefs.GetInt ("Stars57") < 1)
			{
			    PlayerPrefs.SetInt ("Stars57", 1);
			}
		}
	}
	
	/// <summary>
	/// Called by InvokeRepeating; it plays only when the Sound pref is 1, and it is heard only if
	/// LevelMusic has not muted Rumble in Update.
	/// </summary>
	void Rumbling ()
	{
	    if (PlayerPrefs.GetInt ("Sound") == 1)
	    {
		    Rumble.Play();
	    }
	}
	
	/// <summary>
	/// Freezes scaled time, which also halts every pending Invoke, including the ship launches, and
	/// blocks the pause button; Resume undoes both.
	/// </summary>
	void MMlogo ()
	{
	    Time.timeScale = 0f;
		Pause.btnPause.collider2D.enabled = false;
	}
	
	/// <summary>
	/// The same freeze as MMlogo, and it also stores 1 in the ShipEseen pref.
	/// </summary>
	void SLogoE ()
	{
	    Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt("ShipEseen", 1);
		Time.timeScale = 0f;
	}
	
	/// <summary>
	/// Restores normal time, so pending Invokes continue from where they stalled, and re-enables
	/// the pause button.
	/// </summary>
	void Resume ()
	{
	    Time.timeScale = 1f;
	    Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// Target of LevelEnd's delayed Invokes; it only opens the tap gate checked in Update.
	/// </summary>
	void Touch ()
	{
	    TouchEnabled = true;
	}
	
	/// <summary>
	/// Loads the scene with build index 4, 0.25 s after the fade-out starts.
	/// </summary>
	void LevelMenu ()
	{
		Application.LoadLevel(4);
	}
}
