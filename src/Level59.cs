/*
 * Drives one level from start to result. Start fades in, begins a repeating rumble, schedules a
 * countdown and sets a fixed timetable of ship launches, each a delayed call by name to a Go
 * method on one ship component. Every frame, Update copies PlayerPrefs settings onto audio mute,
 * grid visibility and the victory, star and tap animators, and it checks for a win: an empty
 * ShipNum pref while Head.Health is above 0. On a win, LevelEnd grades Health into one to three
 * stars and saves the best rating under Stars59. It then schedules Touch, after which a tap
 * records the win and loads scene 4.
 */
using UnityEngine;

public class Level59 : MonoBehaviour {

	/// <summary>
	/// The Grid pref shows or hides its renderer every frame. If the grid is hidden at the winning
	/// tap, GridCount is raised.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Start overwrites this with the second AudioSource on the same GameObject.
	/// </summary>
	public AudioSource Rumble;

	/// <summary>
	/// Ship components in up to three copies per type. Start launches the ones it uses through
	/// Invoke with a method-name string, so each name must exist on that component's class.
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
	/// Its Health gates the win check and sets the star grade.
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
	/// Set to true only by Touch. Until then, taps after the win do nothing.
	/// </summary>
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	/// <summary>
	/// Stays 0 until LevelEnd grades the run. Update feeds it to the three star animators.
	/// </summary>
	public int Stars;
	
	void Start () 
	{
		// Index 1 needs at least two AudioSource components here, or it throws.
		AudioSource[] audios = GetComponents <AudioSource>();
		Rumble = audios [1];
		// The rumble plays first at 15 s, then every 18 s after that.
		InvokeRepeating("Rumbling", 15f, 18f);
	
		// Clears the won flag shared through PlayerPrefs, so a value left over does not show the
		// victory animator or open the exit tap.
		PlayerPrefs.SetInt ("Victory", 0);
		TouchEnabled = false;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		// The countdown runs at 1 s and then schedules Fly 2.5 s later.
		Invoke ("Countdown", 1f);
		
		// The opening waves are staggered: one ship at 4 s, six at 8 s, then four each at 11, 14
		// and 18 s. The calls are not listed in delay order (the 11 s group comes before the
		// second 8 s group), and only the delays decide when each ship launches.
		Ship7E3.Invoke ("Ship7EGo", 4);
		Ship2B3.Invoke ("Ship2BGo", 8);
		Ship3B3.Invoke ("Ship3BGo", 8);
		Ship6B3.Invoke ("Ship6BGo", 8);
		Ship1D3.Invoke ("Ship1DGo", 11);
		Ship4D3.Invoke ("Ship4DGo", 11);
		Ship5D3.Invoke ("Ship5DGo", 11);
		Ship8D3.Invoke ("Ship8DGo", 11);
		Ship2E3.Invoke ("Ship2EGo", 8);
		Ship3E3.Invoke ("Ship3EGo", 8);
		Ship6E3.Invoke ("Ship6EGo", 8);
		Ship1C3.Invoke ("Ship1CGo", 14);
		Ship4C3.Invoke ("Ship4CGo", 14);
		Ship5C3.Invoke ("Ship5CGo", 14);
		Ship8C3.Invoke ("Ship8CGo", 14);
		Ship2A3.Invoke ("Ship2AGo", 18);
		Ship3A3.Invoke ("Ship3AGo", 18);
		Ship6A3.Invoke ("Ship6AGo", 18);
		Ship7A3.Invoke ("Ship7AGo", 18);
		
		// Groups of four ships follow, 3 to 10 s apart, from 25 s to 100 s. Invoke uses scaled
		// time, so these waits stop while timeScale is 0.
		Ship2E.Invoke ("Ship2EGo", 25);
		Ship3E.Invoke ("Ship3EGo", 25);
		Ship6E.Invoke ("Ship6EGo", 25);
		Ship7E.Invoke ("Ship7EGo", 25);
		Ship1C.Invoke ("Ship1CGo", 30);
		Ship4C.Invoke ("Ship4CGo", 30);
		Ship5C.Invoke ("Ship5CGo", 30);
		Ship8C.Invoke ("Ship8CGo", 30);
		Ship1A.Invoke ("Ship1AGo", 35);
		Ship3A.Invoke ("Ship3AGo", 35);
		Ship6A.Invoke ("Ship6AGo", 35);
		Ship8A.Invoke ("Ship8AGo", 35);
		Ship2D.Invoke ("Ship2DGo", 39);
		Ship4D.Invoke ("Ship4DGo", 39);
		Ship5D.Invoke ("Ship5DGo", 39);
		Ship7D.Invoke ("Ship7DGo", 39);
		Ship1B.Invoke ("Ship1BGo", 43);
		Ship3B.Invoke ("Ship3BGo", 43);
		Ship6B.Invoke ("Ship6BGo", 43);
		Ship8B.Invoke ("Ship8BGo", 43);
		Ship2C.Invoke ("Ship2CGo", 47);
		Ship3C.Invoke ("Ship3CGo", 47);
		Ship6C.Invoke ("Ship6CGo", 47);
		Ship7C.Invoke ("Ship7CGo", 47);
		Ship1E.Invoke ("Ship1EGo", 50);
		Ship4E.Invoke ("Ship4EGo", 50);
		Ship5E.Invoke ("Ship5EGo", 50);
		Ship8E.Invoke ("Ship8EGo", 50);
		Ship2A.Invoke ("Ship2AGo", 60);
		Ship4A.Invoke ("Ship4AGo", 60);
		Ship5A.Invoke ("Ship5AGo", 60);
		Ship7A.Invoke ("Ship7AGo", 60);
		Ship1D.Invoke ("Ship1DGo", 64);
		Ship3D.Invoke ("Ship3DGo", 64);
		Ship6D.Invoke ("Ship6DGo", 64);
		Ship8D.Invoke ("Ship8DGo", 64);
		Ship2B.Invoke ("Ship2BGo", 67);
		Ship4B.Invoke ("Ship4BGo", 67);
		Ship5B.Invoke ("Ship5BGo", 67);
		Ship7B.Invoke ("Ship7BGo", 67);
		Ship1E2.Invoke ("Ship1EGo", 70);
		Ship3E2.Invoke ("Ship3EGo", 70);
		Ship6E2.Invoke ("Ship6EGo", 70);
		Ship8E2.Invoke ("Ship8EGo", 70);
		Ship2D2.Invoke ("Ship2DGo", 75);
		Ship4D2.Invoke ("Ship4DGo", 75);
		Ship5D2.Invoke ("Ship5DGo", 75);
		Ship7D2.Invoke ("Ship7DGo", 75);
		Ship1A2.Invoke ("Ship1AGo", 80);
		Ship3A2.Invoke ("Ship3AGo", 80);
		Ship6A2.Invoke ("Ship6AGo", 80);
		Ship8A2.Invoke ("Ship8AGo", 80);
		Ship2E2.Invoke ("Ship2EGo", 84);
		Ship4E2.Invoke ("Ship4EGo", 84);
		Ship5E2.Invoke ("Ship5EGo", 84);
		Ship7E2.Invoke ("Ship7EGo", 84);
		Ship1B2.Invoke ("Ship1BGo", 89);
		Ship3B2.Invoke ("Ship3BGo", 89);
		Ship6B2.Invoke ("Ship6BGo", 89);
		Ship8B2.Invoke ("Ship8BGo", 89);
		Ship2A2.Invoke ("Ship2AGo", 94);
		Ship4A2.Invoke ("Ship4AGo", 94);
		Ship5A2.Invoke ("Ship5AGo", 94);
		Ship7A2.Invoke ("Ship7AGo", 94);
		Ship1D2.Invoke ("Ship1DGo", 97);
		Ship3D2.Invoke ("Ship3DGo", 97);
		Ship6D2.Invoke ("Ship6DGo", 97);
		Ship8D2.Invoke ("Ship8DGo", 97);
		Ship2B2.Invoke ("Ship2BGo", 100);
		Ship4B2.Invoke ("Ship4BGo", 100);
		Ship5B2.Invoke ("Ship5BGo", 100);
		Ship7B2.Invoke ("Ship7BGo", 100);
		// The last wave, at 105 s, sends eight ships at once.
		Ship1C2.Invoke ("Ship1CGo", 105);
		Ship2C2.Invoke ("Ship2CGo", 105);
		Ship3C2.Invoke ("Ship3CGo", 105);
		Ship4C2.Invoke ("Ship4CGo", 105);
		Ship5C2.Invoke ("Ship5CGo", 105);
		Ship6C2.Invoke ("Ship6CGo", 105);
		Ship7C2.Invoke ("Ship7CGo", 105);
		Ship8C2.Invoke ("Ship8CGo", 105);
	}
		
	void Countdown ()
	{
		// All four countdown clips start in the same frame.
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");
		
		Invoke ("Fly", 2.5f);
	}
		
	void Fly ()
	{
		// Music plays only when the Music pref is 1. An unset key reads 0 and stays silent.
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
		// Mute follows LevelMusic every frame, apart from the Music check in Fly and the Sound
		// check in Rumbling.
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
		
		// Receives 0 during play and 1 after the win check.
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));		
		
		animStar1.SetInteger ("Stars", Stars);
		animStar2.SetInteger ("Stars", Stars);
		animStar3.SetInteger ("Stars", Stars);
		animTap.SetBool ("TouchEnabled", TouchEnabled);		
		
		
		// The win test reads ShipNum from PlayerPrefs, so the code that removes ships must keep
		// that key current. Setting Victory to 1 here is what lets the tap test below pass.
		// LevelEnd at delay 0 runs on a later invoke pass, not during this call.
		if (PlayerPrefs.GetInt ("ShipNum") < 1 && Head.Health > 0) {
			// The pause button's collider is switched off, so it takes no clicks over the result
			// screen.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);		
			Invoke ("LevelEnd", 0f);
		}			
		
		
		// A click counts only after the win and after a Touch call. Clearing TouchEnabled and
		// cancelling the pending Touch calls stops one win from being counted twice.
		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) {
			TouchEnabled = false;
			CancelInvoke ("Touch");
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);	
			
			// If the grid is hidden at the exit tap, GridCount also goes up.
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);
			}
			
			// The fade-out states are played on the animators that ran the fade-in.
			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");

			// Gives the fade 0.25 s before the menu scene loads.
			Invoke ("LevelMenu", 0.25f);
		}			
		
	}		
		
	void LevelEnd ()
	{
		// Touch always comes at 6.5 s. The lower grades add one at 6 s or 5.5 s, so the tap opens
		// a little sooner there.
		Invoke ("Touch", 6.5f);
		
		// The else-if order settles the overlapping ranges. Health 90 gives 3 stars. Health 40
		// fails the first test and gives 2. Health 10 fails the first two tests and gives 1. Every
		// Health above 0 lands in one branch.
		if (Head.Health > 65) {
			Stars = 3;
			// The top rating is saved without comparing. 3Stars59 marks a three-star clear.
			PlayerPrefs.SetInt ("Stars59", 3);
			PlayerPrefs.SetInt ("3Stars59", 1);
		} 
		
		else if (Head.Health > 30 && Head.Health < 70) {
			Stars = 2;
			Invoke ("Touch", 6f);
			
			// Only raises the saved best, so an earlier 3 survives a 2-star run.
			if (PlayerPrefs.GetInt ("Stars59") < 2) {
				PlayerPrefs.SetInt ("Stars59", 2);
			}
		}
		
		else if (Head.Health > 0 && Head.Health < 35) {
			Stars = 1;
			Invoke ("Touch", 5.5f);
			
			// Changes only a saved 0.
			if (PlayerPrefs.GetInt ("Stars59") < 1) {
				PlayerPrefs.SetInt ("Stars59", 1);
			}
		}
	}
		
	void Rumbling ()
	{
		// The rumble plays only when the Sound pref is 1.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Rumble.Play ();
		}
	}
		
	void MMlogo ()
	{
		// Stopping scaled time also holds back ship launches and other pending Invoke calls. The
		// pause button stays off until Resume.
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}
		
	void SLogoE ()
	{
		Pause.btnPause.collider2D.enabled = false;
		// Sets ShipEseen to 1 in PlayerPrefs along with the same freeze as MMlogo.
		PlayerPrefs.SetInt ("ShipEseen", 1);
		Time.timeScale = 0;
	}
		
	void Resume ()
	{
		// Undoes the freeze from MMlogo or SLogoE.
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
		
	void Touch ()
	{
		// Opens the exit tap checked in Update.
		TouchEnabled = true;
	}
		
	void LevelMenu ()
	{
		// Loads the scene at build index 4.
		Application.LoadLevel (4);
	}
}
