/*
 * Runs a single level: Start fades in, queues the countdown and sets a timetable of ship launches,
 * and Update keeps checking for the finish. State shared with other code goes through PlayerPrefs:
 * "ShipNum" holds how many ships remain, "Victory" is reset to 0 and later set to 1, and the star
 * result is saved under this level's keys. LevelEnd picks a star count from Head.Health. A delayed
 * Touch call then lets one tap record the win and load the menu scene.
 */
using UnityEngine;

public class Level28 : MonoBehaviour 
{
	/// <summary>
	/// The "Grid" preference turns its renderer on or off every frame. Its state at the winning tap
	/// decides whether GridCount goes up.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Fields are grouped by ship type; the 2 and 3 suffixes are extra instances of that type, so
	/// it can be launched several times.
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
	/// False from Start until Touch runs after LevelEnd. It is cleared again when the finishing tap
	/// is handled.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	public Animator animTap2;
	/// <summary>
	/// Set by LevelEnd to 1, 2 or 3 and copied to the star animators each frame.
	/// </summary>
	public int Stars;
	
	
	private void Start ()
	{
		// Victory is a stored preference, so it is reset here to keep an earlier level's 1 away
		// from the victory animator.
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke delays use scaled time, so everything scheduled below needs it at 1.
		Time.timeScale = 1;
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// The countdown starts at 1 s and Fly runs at 3.5 s. Ship delays count from Start and stop
		// while time scale is 0.
		Invoke ("Countdown", 1);

		// The opening waves send three ships, one D, one A and one B, every 3 s from 4 s to 25 s.
		// Each method is named by a string on that component, so the compiler does not check it.
		Ship1D.Invoke ("Ship1DGo", 4);
		Ship4A.Invoke ("Ship4AGo", 4);
		Ship8B.Invoke ("Ship8BGo", 4);

		Ship2D.Invoke ("Ship2DGo", 7);
		Ship8A.Invoke ("Ship8AGo", 7);
		Ship7B.Invoke ("Ship7BGo", 7);

		Ship3D.Invoke ("Ship3DGo", 10);
		Ship6A.Invoke ("Ship6AGo", 10);
		Ship5B.Invoke ("Ship5BGo", 10);

		Ship4D.Invoke ("Ship4DGo", 13);
		Ship7A.Invoke ("Ship7AGo", 13);
		Ship1B.Invoke ("Ship1BGo", 13);

		Ship5D.Invoke ("Ship5DGo", 16);
		Ship8A2.Invoke ("Ship8AGo", 16);
		Ship4B.Invoke ("Ship4BGo", 16);

		Ship6D.Invoke ("Ship6DGo", 19);
		Ship4A2.Invoke ("Ship4AGo", 19);
		Ship3B.Invoke ("Ship3BGo", 19);

		Ship7D.Invoke ("Ship7DGo", 22);
		Ship2A.Invoke ("Ship2AGo", 22);
		Ship1B2.Invoke ("Ship1BGo", 22);

		Ship8D.Invoke ("Ship8DGo", 25);
		Ship1A.Invoke ("Ship1AGo", 25);
		Ship5B2.Invoke ("Ship5BGo", 25);

		Ship5A.Invoke ("Ship5AGo", 28);
		Ship3A.Invoke ("Ship3AGo", 28);

		Ship2B.Invoke ("Ship2BGo", 31);
		Ship6B.Invoke ("Ship6BGo", 31);

		Ship4B2.Invoke ("Ship4BGo", 36);
		Ship8B2.Invoke ("Ship8BGo", 36);

		// Six D ships of the second set leave together at 38 s.
		Ship1D2.Invoke ("Ship1DGo", 38);
		Ship2D2.Invoke ("Ship2DGo", 38);
		Ship3D2.Invoke ("Ship3DGo", 38);
		Ship5D2.Invoke ("Ship5DGo", 38);
		Ship6D2.Invoke ("Ship6DGo", 38);
		Ship7D2.Invoke ("Ship7DGo", 38);

		Ship1A2.Invoke ("Ship1AGo", 41);
		Ship5A2.Invoke ("Ship5AGo", 41);

		Ship2D3.Invoke ("Ship2DGo", 46);
		Ship3D3.Invoke ("Ship3DGo", 46);
		Ship4D2.Invoke ("Ship4DGo", 46);
		Ship6D3.Invoke ("Ship6DGo", 46);
		Ship7D3.Invoke ("Ship7DGo", 46);
		Ship8D2.Invoke ("Ship8DGo", 46);

		Ship2A2.Invoke ("Ship2AGo", 50);
		Ship6A2.Invoke ("Ship6AGo", 50);

		Ship3B2.Invoke ("Ship3BGo", 54);
		Ship7B2.Invoke ("Ship7BGo", 54);
		Ship1D3.Invoke ("Ship1DGo", 55);
		Ship5D3.Invoke ("Ship5DGo", 55);

		Ship3A2.Invoke ("Ship3AGo", 58);
		Ship7A2.Invoke ("Ship7AGo", 58);

		// The last ships leave at 62 s and 63 s. The level only ends once ShipNum drops below 1.
		Ship2B2.Invoke ("Ship2BGo", 62);
		Ship6B2.Invoke ("Ship6BGo", 62);
		Ship4D3.Invoke ("Ship4DGo", 63);
		Ship8D3.Invoke ("Ship8DGo", 63);
	}
	
	
	/// <summary>
	/// All four animations start together and their clips do the pacing. Fly follows 2.5 s later.
	/// </summary>
	private void Countdown ()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke ("Fly", 2.5f);
	}
	
	
	/// <summary>
	/// Music plays only when the "Music" preference is 1. Update handles muting apart from this.
	/// </summary>
	private void Fly ()
	{
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	
	private void Update ()
	{
		// Preferences are reread every frame, so a change made while the level runs applies on the
		// next frame.
		if (PlayerPrefs.GetInt("LevelMusic") == 0)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
		
		if (PlayerPrefs.GetInt("Grid") == 1)
		{
			Grid.renderer.enabled = true;
		}
		else
			Grid.renderer.enabled = false;
		
		// The animators receive the values every frame, not just when they change.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		// When no ships remain, clicks on the pause button stop, Victory is saved, and LevelEnd is
		// queued through Invoke at zero delay.
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke ("LevelEnd", 0); 
		}
		
		// The tap needs victory and TouchEnabled. Clearing the flag and cancelling pending Touch
		// calls before anything else means one tap counts one win.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
		{
			TouchEnabled = false;
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			
			// Wins made with the grid hidden also raise GridCount.
			if (Grid.renderer.enabled == false)
			{
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			
			// The out clips play on the fade-in animators, and the scene load waits 0.25 s for
			// them.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}
	
	
	/// <summary>
	/// The tests overlap, so their order matters: health above 65 gives 3 stars, above 30 up to 65
	/// gives 2, above 0 up to 30 gives 1. At health 66 the first test holds and the run scores 3
	/// stars.
	/// </summary>
	private void LevelEnd ()
	{
		// Queued for every grade. The 2 and 1 star branches add earlier calls, and the earliest
		// one turns the tap on. At health 0 or below no branch matches and Stars is not changed.
		Invoke ("Touch", 6.5f);
		if (Head.Health > 65)
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars28", 3);
			// Three stars cannot be beaten, so no comparison is needed. The flag records that
			// three stars were reached on this level.
			PlayerPrefs.SetInt("3Stars28", 1);
		}
		
		else if (Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke ("Touch", 6);
			// The saved grade only goes up, so a weaker replay keeps a better one.
			if (PlayerPrefs.GetInt("Stars28") < 2)
			{
				PlayerPrefs.SetInt("Stars28", 2);
			}
		}
		
		else if (Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke ("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars28") < 1)
			{
				PlayerPrefs.SetInt("Stars28", 1);
			}
		}
	}
	
	private void Resume ()
	{
		Time.timeScale = 1;
	}
	
	private void Touch ()
	{
		TouchEnabled = true;
	}
	
	/// <summary>
	/// Loads the scene at build index 4.
	/// </summary>
	private void LevelMenu ()
	{
		Application.LoadLevel(4);
	}
}
