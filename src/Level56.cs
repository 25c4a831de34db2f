/*
 * Runs one level of the game. Start schedules the fade-in, the countdown, a repeating rumble sound
 * and a fixed timetable of ship launches; each launch calls Invoke on a ship component with that
 * ship's own launch method name. Update then runs every frame. It copies PlayerPrefs settings onto
 * the audio and the grid, and feeds Victory, Stars and TouchEnabled into their Animators. Victory
 * is declared when the ShipNum pref drops below 1 while Head.Health is still positive; LevelEnd
 * then grades the run into stars and enables tapping after a delay, and a tap records the win and
 * loads scene 4. The Victory pref is the flag shared by Start, Update and the tap handler.
 */
using UnityEngine;

public class Level56 : MonoBehaviour {
	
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
		
		// First rumble at 15 s, then every 18 s; Rumbling checks the Sound pref on each tick, so a
		// change takes effect on the next one.
		InvokeRepeating("Rumbling", 15f, 18f);
		
		// Clears any victory left from a previous level, because Update and the tap handler read
		// this pref rather than a field.
		PlayerPrefs.SetInt("Victory", 0);
		
		TouchEnabled = false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// Countdown runs at 1 s and chains Fly 2.5 s later, so the music starts at 3.5 s.
		Invoke ("Countdown", 1f);
		
		// Each call schedules the named method on that ship's own component, not on this one.
		// Delays are seconds from level start in scaled time, so they stall while timeScale is 0.
		// The name must match the type, e.g. Ship2C takes Ship2CGo.
		Ship2C.Invoke ("Ship2CGo", 4f);
		Ship7C.Invoke ("Ship7CGo", 4f);
		
		Ship1D.Invoke ("Ship1DGo", 7f);
		Ship5D.Invoke ("Ship5DGo", 7f);
		Ship4D.Invoke ("Ship4DGo", 7f);
		Ship8D.Invoke ("Ship8DGo", 7f);
		
		Ship3C.Invoke ("Ship3CGo", 9f);
		Ship6C.Invoke ("Ship6CGo", 9f);
		
		Ship2A.Invoke ("Ship2AGo", 12f);
		Ship7A.Invoke ("Ship7AGo", 12f);
		
		Ship1B.Invoke ("Ship1BGo", 15f);
		Ship5B.Invoke ("Ship5BGo", 15f);
		Ship4B.Invoke ("Ship4BGo", 15f);
		Ship8B.Invoke ("Ship8BGo", 15f);
		
		Ship3A.Invoke ("Ship3AGo", 18f);
		Ship6A.Invoke ("Ship6AGo", 18f);
		
		Ship1E.Invoke ("Ship1EGo", 22f);
		Ship5E.Invoke ("Ship5EGo", 22f);
		Ship4E.Invoke ("Ship4EGo", 22f);
		Ship8E.Invoke ("Ship8EGo", 22f);
		
		Ship2D.Invoke ("Ship2DGo", 30f);
		Ship3D.Invoke ("Ship3DGo", 30f);
		Ship6B.Invoke ("Ship6BGo", 30f);
		Ship7B.Invoke ("Ship7BGo", 30f);
		
		Ship1C.Invoke ("Ship1CGo", 32f);
		Ship8C.Invoke ("Ship8CGo", 32f);
		Ship4A.Invoke ("Ship4AGo", 32f);
		Ship5A.Invoke ("Ship5AGo", 32f);

		Ship6D.Invoke ("Ship6DGo", 38f);
		Ship7D.Invoke ("Ship7DGo", 38f);
		Ship2B.Invoke ("Ship2BGo", 38f);
		Ship3B.Invoke ("Ship3BGo", 38f);
		
		Ship1A.Invoke ("Ship1AGo", 41f);
		Ship8A.Invoke ("Ship8AGo", 41f);
		
		Ship4C.Invoke ("Ship4CGo", 43f);
		Ship5C.Invoke ("Ship5CGo", 43f);
		
		Ship2E.Invoke ("Ship2EGo", 46f);
		Ship3E.Invoke ("Ship3EGo", 46f);
		Ship6E.Invoke ("Ship6EGo", 46f);
		Ship7E.Invoke ("Ship7EGo", 46f);
		



		// Second-set instances start at 51 s and reuse the same method names on the components
		// with suffix 2.
		Ship1D2.Invoke ("Ship1DGo", 51f);
		Ship8D2.Invoke ("Ship8DGo", 51f);
		
		Ship4B2.Invoke ("Ship4BGo", 52f);
		Ship5B2.Invoke ("Ship5BGo", 52f);
		
		Ship2A2.Invoke ("Ship2AGo", 55f);
		Ship7A2.Invoke ("Ship7AGo", 55f);
		
		Ship3C2.Invoke ("Ship3CGo", 58f);
		Ship6C2.Invoke ("Ship6CGo", 58f);


		
		Ship2E2.Invoke ("Ship2EGo", 62f);
		Ship7E2.Invoke ("Ship7EGo", 62f);
		Ship4E2.Invoke ("Ship4EGo", 62f);
		Ship5E2.Invoke ("Ship5EGo", 62f);

		Ship1B2.Invoke ("Ship1BGo", 70f);
		Ship3B2.Invoke ("Ship3BGo", 70f);
		Ship6B2.Invoke ("Ship6BGo", 70f);
		Ship8B2.Invoke ("Ship8BGo", 70f);

		Ship2C2.Invoke ("Ship2CGo", 73f);
		Ship7C2.Invoke ("Ship7CGo", 73f);
		
		Ship3A2.Invoke ("Ship3AGo", 75f);
		Ship6A2.Invoke ("Ship6AGo", 75f);

		Ship4D2.Invoke ("Ship4DGo", 78f);
		Ship5D2.Invoke ("Ship5DGo", 78f);

		Ship3E2.Invoke ("Ship3EGo", 82f);
		Ship6E2.Invoke ("Ship6EGo", 82f);
		Ship1E2.Invoke ("Ship1EGo", 82f);
		Ship8E2.Invoke ("Ship8EGo", 82f);

		Ship2B2.Invoke ("Ship2BGo", 87f);
		Ship7B2.Invoke ("Ship7BGo", 87f);

		Ship4C2.Invoke ("Ship4CGo", 90f);
		Ship5C2.Invoke ("Ship5CGo", 90f);
		Ship1C2.Invoke ("Ship1CGo", 92f);
		Ship8C2.Invoke ("Ship8CGo", 92f);

		Ship2D2.Invoke ("Ship2DGo", 96f);
		Ship3D2.Invoke ("Ship3DGo", 96f);
		Ship6D2.Invoke ("Ship6DGo", 96f);
		Ship7D2.Invoke ("Ship7DGo", 96f);
		
		// Third-set ships begin joining at 98 s, alongside the last of the second set.
		Ship4C3.Invoke ("Ship4CGo", 98f);
		Ship5C3.Invoke ("Ship5CGo", 98f);
		



		Ship2E3.Invoke ("Ship2EGo", 105f);
		Ship3E3.Invoke ("Ship3EGo", 105f);
		Ship6E3.Invoke ("Ship6EGo", 105f);
		Ship7E3.Invoke ("Ship7EGo", 105f);
		Ship1D3.Invoke ("Ship1DGo", 109f);
		Ship8D3.Invoke ("Ship8DGo", 109f);
		
		Ship4D3.Invoke ("Ship4DGo", 112f);
		Ship5D3.Invoke ("Ship5DGo", 112f);
		Ship1C3.Invoke ("Ship1CGo", 115f);
		Ship8C3.Invoke ("Ship8CGo", 115f);

		
		// The closing wave at 122 s launches all eight A types together, drawing instances from
		// both the second and the third A sets.
		Ship1A2.Invoke ("Ship1AGo", 122f);
		Ship2A3.Invoke ("Ship2AGo", 122f);
		Ship3A3.Invoke ("Ship3AGo", 122f);
		Ship4A2.Invoke ("Ship4AGo", 122f);
		Ship5A2.Invoke ("Ship5AGo", 122f);
		Ship6A3.Invoke ("Ship6AGo", 122f);
		Ship7A3.Invoke ("Ship7AGo", 122f);
		Ship8A2.Invoke ("Ship8AGo", 122f);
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
	    // together; a muted source keeps playing silently rather than stopping.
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
		
		// Leaving needs all three conditions: a press this frame, a recorded victory and
		// TouchEnabled set by the delayed Touch. A tap during the star animation is therefore
		// ignored.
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
			
			// The fade and load animators that played the IN states now play the OUT states; the
			// 0.25 s delay before LevelMenu gives them that long.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	/// <summary>
	/// Grades Head.Health into stars. The band conditions overlap, but the else-if order settles
	/// them: above 65 gives 3, above 30 (31–65 for whole numbers) gives 2, and above 0 (up to 30)
	/// gives 1; at 0 or below nothing changes. Touch is always scheduled at 6.5 s, and the lower
	/// grades add an earlier call: Health 50 enables tapping at 6 s, Health 20 at 5.5 s.
	/// </summary>
	void LevelEnd ()
	{
	    Invoke ("Touch",6.5f);
		
		if (Head.Health > 65)
		{
		    Stars = 3;
			// Three stars writes the saved best and the 3Stars56 flag with no comparison, since 3
			// is the top grade.
			PlayerPrefs.SetInt("Stars56", 3);
			PlayerPrefs.SetInt("3Stars56", 1);
		}
		else if (Head.Health > 30 && Head.Health < 70)
		{
		    Stars = 2;
			
			Invoke ("Touch",6f);
			
			// The saved Stars56 only rises: a two-star run after an earlier three-star run leaves
			// 3 in place.
			if (PlayerPrefs.GetInt ("Stars56") < 2)
			{
			    PlayerPrefs.SetInt ("Stars56", 2);
			}
		}
		else if (Head.Health > 0 && Head.Health < 35)
		{
		    Stars = 1;
			
			Invoke ("Touch",5.5f);
			
			// Same rule for one star: a saved 2 or 3 is kept.
			if (PlayerPrefs.GetInt ("Stars56") < 1)
			{
			    PlayerPrefs.SetInt ("Stars56", 1);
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
