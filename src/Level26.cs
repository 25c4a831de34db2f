/*
 * Runs one level: on load it fades in, starts a countdown and schedules a fixed timetable of ship
 * launches, then checks every frame whether the level is cleared. Most shared state is kept in
 * PlayerPrefs: "ShipNum" is read as the number of ships left, "Victory" is reset to 0 at start and
 * set to 1 at the end, and the star grade is stored under this level's own keys. LevelEnd grades
 * the run from Head.Health. A delayed Touch call then allows one tap, which counts the win and
 * loads the menu scene.
 */
using UnityEngine;

public class Level26 : MonoBehaviour 
{
	/// <summary>
	/// Its renderer is switched every frame from the "Grid" preference, and its state at the
	/// winning tap decides whether "GridCount" goes up.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Ships are grouped by type; the 2 and 3 suffixes are further instances of the same type, so
	/// one type can be launched more than once in a level.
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
	/// Gate for the winning tap: false until Touch runs some seconds after LevelEnd, and cleared
	/// again as soon as the tap is handled.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	public Animator animTap2;
	/// <summary>
	/// Star grade set by LevelEnd, from 1 to 3, and pushed to the three star animators every frame.
	/// </summary>
	public int Stars;


	private void Start ()
	{
		// Victory lives in PlayerPrefs rather than a field, so a 1 left over from an earlier level
		// would otherwise reach the victory animator on the first frame.
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke delays run on scaled time, so every timer below needs the time scale at 1.
		Time.timeScale = 1;
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");

		// Delays are seconds after Start. The countdown begins at 1 s and Fly follows 2.5 s later,
		// at 3.5 s, just before the first ships at 4 s. A pause with time scale 0 holds the whole
		// timetable back.
		Invoke ("Countdown", 1);

		// Each call runs the named launch method on that ship component after the delay. The name
		// is a string, so a typo is not caught by the compiler. Ships mostly leave in pairs, about
		// every 3 s.
		Ship3A.Invoke ("Ship3AGo", 4);
		Ship7A.Invoke ("Ship7AGo", 4);

		Ship1D3.Invoke ("Ship1DGo", 7);
		Ship5D3.Invoke ("Ship5DGo", 7);

		Ship2B.Invoke ("Ship2BGo", 10);
		Ship6B.Invoke ("Ship6BGo", 10);

		Ship4D3.Invoke("Ship4DGo", 13);
		Ship8D3.Invoke ("Ship8DGo", 13);

		Ship2A.Invoke ("Ship2AGo", 16);
		Ship6A.Invoke ("Ship6AGo", 16);

		Ship3B.Invoke ("Ship3BGo", 19);
		Ship7B.Invoke ("Ship7BGo", 19);

		Ship4A.Invoke ("Ship4AGo", 22);
		Ship8A.Invoke ("Ship8AGo", 22);

		Ship2D3.Invoke ("Ship2DGo", 25);
		Ship6D3.Invoke ("Ship6DGo", 25);

		Ship1A.Invoke ("Ship1AGo", 28);
		Ship5A.Invoke ("Ship5AGo", 28);

		Ship4B.Invoke ("Ship4BGo", 31);
		Ship8B.Invoke ("Ship8BGo", 31);

		Ship1B.Invoke ("Ship1BGo", 35);
		Ship5B.Invoke ("Ship5BGo", 35);

		Ship2A2.Invoke ("Ship2AGo", 37);
		Ship3A2.Invoke ("Ship3AGo", 37);

		Ship6D.Invoke ("Ship6DGo", 40);
		Ship7D.Invoke ("Ship7DGo", 40);

		Ship2D.Invoke ("Ship2DGo", 43);
		Ship3D.Invoke ("Ship3DGo", 43);

		Ship6A2.Invoke ("Ship6AGo", 46);
		Ship7A2.Invoke ("Ship7AGo", 46);

		// The whole second set of B ships, all eight, leaves at once at 53 s.
		Ship1B2.Invoke ("Ship1BGo", 53);
		Ship2B2.Invoke ("Ship2BGo", 53);
		Ship3B2.Invoke ("Ship3BGo", 53);
		Ship4B2.Invoke ("Ship4BGo", 53);
		Ship5B2.Invoke ("Ship5BGo", 53);
		Ship6B2.Invoke ("Ship6BGo", 53);
		Ship7B2.Invoke ("Ship7BGo", 53);
		Ship8B2.Invoke ("Ship8BGo", 53);

		Ship1D.Invoke ("Ship1DGo", 56);
		Ship4D.Invoke ("Ship4DGo", 56);
		Ship5D.Invoke ("Ship5DGo", 56);
		Ship8D.Invoke ("Ship8DGo", 56);

		Ship1A2.Invoke ("Ship1AGo", 59);
		Ship5A2.Invoke ("Ship5AGo", 59);

		Ship3D2.Invoke ("Ship3DGo", 63);
		Ship4D2.Invoke ("Ship4DGo", 63);
		Ship7D2.Invoke ("Ship7DGo", 63);
		Ship8D2.Invoke ("Ship8DGo", 63);

		Ship4A2.Invoke ("Ship4AGo", 66);
		Ship8A2.Invoke ("Ship8AGo", 66);

		// The last wave leaves at 70 s. The level does not end at a set time, only when ShipNum
		// drops below 1.
		Ship1D2.Invoke ("Ship1DGo", 70);
		Ship2D2.Invoke ("Ship2DGo", 70);
		Ship5D2.Invoke ("Ship5DGo", 70);
		Ship6D2.Invoke ("Ship6DGo", 70);
	}


	/// <summary>
	/// Starts the 3, 2, 1 and Smash animations together, so their clips set the timing between
	/// them. Fly is chained 2.5 s later.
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
	/// Music only starts if the "Music" preference is 1. Muting is handled on its own every frame
	/// in Update.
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
		// Preferences are read again every frame, so a change made elsewhere while the level runs
		// applies on the next frame.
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

		// Animator parameters are set every frame, not only on change, so they always match the
		// current values.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);


		// Once no ships are left, the pause button's collider is switched off so it takes no more
		// clicks, Victory is stored, and LevelEnd is queued through Invoke with no delay instead
		// of being called inline.
		if (PlayerPrefs.GetInt("ShipNum") < 1)
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke ("LevelEnd", 0); 
		}

		// A tap counts only after victory and once Touch has set TouchEnabled. Clearing the flag
		// and cancelling any pending Touch calls first makes one tap count one win.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
		{
			TouchEnabled = false;
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);

			// GridCount counts wins made with the grid hidden.
			if (Grid.renderer.enabled == false)
			{
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}

			// The out clips are played on the same animators used for fading in, and the scene
			// change waits 0.25 s for them.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke ("LevelMenu", 0.25f);
		}
	}


	/// <summary>
	/// The health ranges overlap, so the order of the branches decides: above 65 gives 3 stars,
	/// above 30 up to 65 gives 2, and above 0 up to 30 gives 1. For health 50 the first test fails
	/// and the second passes, so Stars becomes 2.
	/// </summary>
	private void LevelEnd ()
	{
		// This call is made for every outcome. The 2 and 1 star branches add earlier calls at 6 s
		// and 5.5 s, and the earliest one turns the tap on. At health 0 or below no branch runs,
		// and Stars keeps its value.
		Invoke ("Touch", 6.5f);
		if (Head.Health > 65)
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars26", 3);
			// Three stars is the top grade, so it is written without a check, and a separate flag
			// records that it was reached.
			PlayerPrefs.SetInt("3Stars26", 1);
		}
		
		else if (Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke ("Touch", 6);
			// The stored best only goes up, so a weaker replay keeps an earlier better grade.
			if (PlayerPrefs.GetInt("Stars26") < 2)
			{
				PlayerPrefs.SetInt("Stars26", 2);
			}
		}
		
		else if (Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke ("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars26") < 1)
			{
				PlayerPrefs.SetInt("Stars26", 1);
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
