/*
 * Drives one timed ship level: Start resets the Victory pref, plays the intro fades, begins a
 * countdown and schedules each ship's launch method by name at fixed delays between 4 and 80
 * seconds. Update polls PlayerPrefs every frame for music, grid display, the ships left and the
 * win state. When ShipNum drops below 1, it disables the pause button and defers to LevelEnd,
 * which grades Head.Health into stars saved under Stars36. A delayed Touch then arms a single tap
 * that updates win counters, fades out and loads scene 4.
 */
using UnityEngine;

public class Level36 : MonoBehaviour {
	
	public GameObject Grid;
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
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	public bool Victory;
	/// <summary>
	/// False until a delayed Touch runs after the win, and cleared on the first accepted tap so the
	/// exit path runs once.
	/// </summary>
	public bool TouchEnabled;
	/// <summary>
	/// Grade from LevelEnd, 0 before it runs. Update mirrors it into the star animators every
	/// frame.
	/// </summary>
	public int Stars;
	
	void Start () {
		// The Victory pref persists across scenes, so it must be zeroed here or Update would treat
		// this level as already won.
		PlayerPrefs.SetInt("Victory",0);
		// The Invoke delays below use scaled time, so a time scale of 0 carried in from a pause
		// would hold every launch back.
		Time.timeScale=1;
		TouchEnabled=false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown runs at 1 s and Fly 2.5 s after that, at 3.5 s, just ahead of the first
		// launches at 4 s.
		Invoke("Countdown",1f);
		
		// The level opens with six suffix-3 C ships. Each Invoke runs the named Go method on that
		// ship after the delay, and the string is only resolved at runtime, so a renamed method
		// breaks silently at compile time.
		Ship1C3.Invoke("Ship1CGo",4f);
		Ship2C3.Invoke("Ship2CGo",4f);
		Ship3C3.Invoke("Ship3CGo",4f);
		Ship5C3.Invoke("Ship5CGo",4f);
		Ship6C3.Invoke("Ship6CGo",4f);
		Ship7C3.Invoke("Ship7CGo",4f);
		Ship4D.Invoke("Ship4DGo",6f);
		Ship8D.Invoke("Ship8DGo",6f);
		
		Ship2A.Invoke("Ship2AGo",12f);
		Ship3A.Invoke("Ship3AGo",12f);
		Ship5A.Invoke("Ship5AGo",12f);
		Ship8A.Invoke("Ship8AGo",12f);
		Ship6B.Invoke("Ship6BGo",14f);
		Ship7B.Invoke("Ship7BGo",14f);
		Ship1B.Invoke("Ship1BGo",14f);
		Ship4B.Invoke("Ship4BGo",14f);
		
		Ship1D.Invoke("Ship1DGo",20f);
		Ship3D.Invoke("Ship3DGo",20f);
		Ship5D.Invoke("Ship5DGo",20f);
		Ship7D.Invoke("Ship7DGo",20f);
		Ship4A.Invoke("Ship4AGo",22f);
		Ship6A.Invoke("Ship6AGo",22f);
		Ship2B.Invoke("Ship2BGo",22f);
		Ship8B.Invoke("Ship8BGo",22f);
		
		Ship2D.Invoke("Ship2DGo",25f);
		Ship6D.Invoke("Ship6DGo",25f);
		Ship3C.Invoke("Ship3CGo",28f);
		Ship4C.Invoke("Ship4CGo",28f);
		Ship7C.Invoke("Ship7CGo",28f);
		Ship8C.Invoke("Ship8CGo",28f);
		Ship1A.Invoke("Ship1AGo",30f);
		Ship5B.Invoke("Ship5BGo",32f);
		Ship7A.Invoke("Ship7AGo",35f);
		Ship3B.Invoke("Ship3BGo",38f);
		
		// The later waves mix the unsuffixed and suffix-2 instances of a type, so the same type
		// can fly again while an earlier one is still out. No instance is scheduled twice.
		Ship1C.Invoke("Ship1CGo",42f);
		Ship2C.Invoke("Ship2CGo",42f);
		Ship5C.Invoke("Ship5CGo",42f);
		Ship6C.Invoke("Ship6CGo",42f);
		Ship3D2.Invoke("Ship3DGo",45f);
		Ship4D2.Invoke("Ship4DGo",45f);
		Ship7D2.Invoke("Ship7DGo",45f);
		Ship8D2.Invoke("Ship8DGo",45f);
		Ship1A2.Invoke("Ship1AGo",48f);
		Ship3A2.Invoke("Ship3AGo",50f);
		Ship5B2.Invoke("Ship5BGo",54f);
		Ship6B2.Invoke("Ship6BGo",54f);
		Ship7B2.Invoke("Ship7BGo",54f);
		Ship8B2.Invoke("Ship8BGo",54f);
		Ship2A2.Invoke("Ship2AGo",57f);
		Ship4A2.Invoke("Ship4AGo",57f);
		
		Ship7C2.Invoke("Ship7CGo",62f);
		Ship8C2.Invoke("Ship8CGo",62f);
		Ship1D2.Invoke("Ship1DGo",64f);
		Ship2D2.Invoke("Ship2DGo",64f);
		Ship3B2.Invoke("Ship3BGo",66f);
		Ship4B2.Invoke("Ship4BGo",66f);
		Ship5A2.Invoke("Ship5AGo",70f);
		Ship6A2.Invoke("Ship6AGo",70f);
		Ship7A2.Invoke("Ship7AGo",70f);
		Ship8A2.Invoke("Ship8AGo",70f);
		Ship1B2.Invoke("Ship1BGo",73f);
		Ship2B2.Invoke("Ship2BGo",73f);
		Ship3C2.Invoke("Ship3CGo",75f);
		Ship4C2.Invoke("Ship4CGo",75f);
		Ship5D2.Invoke("Ship5DGo",77f);
		Ship6C2.Invoke("Ship6CGo",77f);
		Ship1C2.Invoke("Ship1CGo",78f);
		Ship2C2.Invoke("Ship2CGo",78f);
		Ship5C2.Invoke("Ship5CGo",80f);
		Ship6D2.Invoke("Ship6DGo",80f);
	}
	
	/// <summary>
	/// All digit clips and Smash start together, and Fly is queued 2.5 s later.
	/// </summary>
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly",2.5f);
	}
	
	void Fly () {
		// This pref only gates starting playback. Update mutes or unmutes the source every frame
		// from LevelMusic, so both prefs must allow it for the music to be heard.
		if (PlayerPrefs.GetInt("Music")==1) {
			audio.Play();	
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update () {
		
		// Polled every frame so toggling these prefs mid-level applies at once.
		if (PlayerPrefs.GetInt("LevelMusic")==0) {
			audio.mute=true;
		}
			else{
				audio.mute=false;
			}
		if (PlayerPrefs.GetInt("Grid")==1) {
			Grid.renderer.enabled=true;
		}
			else{
				Grid.renderer.enabled=false;
			}
			
		// Parameters are pushed every frame, so the victory, star and tap animations track the
		// latest values written by LevelEnd and the tap handler.
		animVictory.SetInteger("Victory",PlayerPrefs.GetInt("Victory"));
		
		animStar1.SetInteger("Stars",Stars);
		animStar2.SetInteger("Stars",Stars);
		animStar3.SetInteger("Stars",Stars);
		
		animTap.SetBool("TouchEnabled",TouchEnabled);
		
		// ShipNum is read from prefs each frame. Writing Victory as 1 makes this test false from
		// then on, so LevelEnd is queued once. The pause button's collider is turned off for the
		// result screen.
		if (PlayerPrefs.GetInt("ShipNum")<1 && PlayerPrefs.GetInt("Victory")==0) {
			Pause.btnPause.collider2D.enabled=false;
			PlayerPrefs.SetInt("Victory",1);
			Invoke("LevelEnd",0f);
		}
		
		// Taps before the win or before a delayed Touch has run do nothing. CancelInvoke drops any
		// Touch still pending: for a 2-star grade, Touch is queued at 6 s and 6.5 s, so a tap in
		// between would otherwise be re-armed.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory")==1 && TouchEnabled) {
			TouchEnabled=false;
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount")+1);
			// GridCount only counts wins finished with the grid renderer off, as set by Update
			// this frame.
			if (!Grid.renderer.enabled) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount")+1);
			}
			// The fade-out clips play on the fade-in and load-in animators, and scene 4 is loaded
			// after 0.25 s.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke("LevelMenu",0.25f);
		}
	}
	
	void LevelEnd () {
		// This 6.5 s Touch is queued for every grade. The 2-star and 1-star branches also queue
		// one at 6 s or 5.5 s, and the earliest one arms the tap.
		Invoke("Touch",6.5f);
		
		// The first true test decides. Health 90 or 67 gives 3 stars, and 45 gives 2. Exactly 30
		// skips the second test and gives 1 star, as does 10. At 0 or less no branch runs, so
		// Stars stays 0.
		if (Head.Health>65) {
			Stars=3;
			// The maximum grade is written directly without comparing to the stored best. 3Stars36
			// is a separate marker that is only set to 1.
			PlayerPrefs.SetInt("Stars36", 3);
			PlayerPrefs.SetInt("3Stars36", 1);
		}
			else if (Head.Health>30 && Head.Health<70) {
				Stars=2;
				Invoke("Touch", 6f);
				// Saved grades only go up, so a weaker replay never lowers a stored 2 or 3.
				if (PlayerPrefs.GetInt("Stars36")<2) {
					PlayerPrefs.SetInt("Stars36", 2);
				}
			}
				else if (Head.Health>0 && Head.Health<35) {
					Stars=1;
					Invoke("Touch", 5.5f);
					if (PlayerPrefs.GetInt("Stars36")<1) {
						PlayerPrefs.SetInt("Stars36", 1);
					}
				}
	}
	
	void Resume () {
		Time.timeScale = 1;
		// Re-enables the pause button collider that the win check in Update disables.
		Pause.btnPause.collider2D.enabled=true;
	}
	
	void Touch() {
		TouchEnabled=true;	
	}
	
	void LevelMenu () {
		// Scene index 4 depends on the build scene order.
		Application.LoadLevel(4);
	} 
}
