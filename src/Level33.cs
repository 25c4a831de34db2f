/*
 * Runs one timed stage. Start clears the shared win flag in PlayerPrefs, plays the intro fades,
 * queues the countdown and schedules each ship launch by method name with fixed delays on the
 * referenced ship components. Update polls PlayerPrefs every frame to mirror the music and grid
 * settings, feeds the win, star and tap state to the animators, and detects the win once ShipNum
 * falls below 1. LevelEnd then rates the run from Head.Health, saves the best star count, and
 * later enables the tap that fades out and loads scene 4.
 */
using UnityEngine;

public class Level33 : MonoBehaviour {
	
	public GameObject Grid;
	
	/// <summary>
	/// Ship components assigned in the Inspector: four letter groups of eight numbered types, each
	/// with second and third copies. Start triggers launches on some of them by method name, so
	/// each one named there must be assigned.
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
	
	/// <summary>
	/// Its Health at the moment of the win decides the star rating in LevelEnd.
	/// </summary>
	public Head Head;
	public Counter Counter;
	/// <summary>
	/// Update switches off its btnPause collider at the win, and Resume switches it back on.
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
	
	public bool Victory=false;
	
	/// <summary>
	/// Gates the tap that leaves the stage. Only Touch sets it true, and the tap handler clears it
	/// so the exit runs once.
	/// </summary>
	public bool TouchEnabled=false;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	/// <summary>
	/// Stays 0 until LevelEnd picks 1 to 3. Update pushes it to the three star animators every
	/// frame.
	/// </summary>
	public int Stars=0;
	
	
	void Start () {
		
		
		
		// PlayerPrefs persists across scenes, so a 1 left over from an earlier win is cleared
		// here. Without this, win detection in Update would be skipped.
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke delays run on scaled time, so a time scale left at 0 would freeze the countdown
		// and every launch below.
		Time.timeScale = 1;
		
		TouchEnabled=false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// Delays count from Start: the countdown plays at 1 s, music and fly-out at 3.5 s, the
		// first ship at 4 s and the last launches at 63 s.
		Invoke ("Countdown", 1);

		
		// Each call asks that ship component to run its own Go method after the given seconds.
		// Launches that share a delay form one wave.
		Ship2C3.Invoke("Ship2CGo", 4);
		
		//D wave[1]
		Ship5D.Invoke("Ship5DGo", 7);
		Ship6D.Invoke("Ship6DGo", 7);
		Ship7D.Invoke("Ship7DGo", 7);	
		Ship8D.Invoke("Ship8DGo", 7);	
		
		//A Ship wave[2]
		Ship2A.Invoke("Ship2AGo", 10);	
		Ship3A.Invoke("Ship3AGo", 10);
		
		//B Ship wave[1]
		Ship1B.Invoke("Ship1BGo", 13);
		Ship4B.Invoke("Ship4BGo", 13);
		Ship5B.Invoke("Ship5BGo", 13);
		Ship8B.Invoke("Ship8BGo", 13);

		//C Ship wave[1]
		Ship6C.Invoke("Ship6CGo", 15);
		Ship7C.Invoke("Ship7CGo", 15);
		
		//D Ship wave [2]
		Ship1D.Invoke("Ship1DGo", 18);
		Ship2D.Invoke("Ship2DGo", 18);
		Ship3D.Invoke("Ship3DGo", 18);
		Ship4D.Invoke("Ship4DGo", 18);
		
		//A Ship wave [3]
		Ship1A.Invoke("Ship1AGo", 21);
		Ship8A.Invoke("Ship8AGo", 21);



		//C ship wave[2]
		 Ship4C.Invoke("Ship4CGo", 22);
		 Ship5C.Invoke("Ship5CGo", 22);	
	
		//A ship wave[4]
		Ship6A.Invoke("Ship6AGo", 25);
		Ship7A.Invoke("Ship7AGo", 25);
		

		//C ship wave[3]
		 Ship2C.Invoke("Ship2CGo", 26);
		 Ship3C.Invoke("Ship3CGo", 26);

		
		//A ship wave [5]
		Ship4A.Invoke("Ship4AGo", 30);
		Ship5A.Invoke("Ship5AGo", 30);
		Ship1C.Invoke("Ship1CGo", 30);
		Ship8C.Invoke("Ship8CGo", 30);
		
		//B ship wave[2]
		Ship2B.Invoke("Ship2BGo", 35);
		Ship3B.Invoke("Ship3BGo", 35);
		Ship6B.Invoke("Ship6BGo", 35);
		Ship7B.Invoke("Ship7BGo", 35);
		
		//D wave[3]
		Ship1D2.Invoke("Ship1DGo", 38);
		Ship5D2.Invoke("Ship5DGo", 38);
		
		Ship6D2.Invoke("Ship6DGo", 40);
		Ship7D2.Invoke("Ship7DGo", 40);
		
		//C wave[4]
		Ship4C2.Invoke("Ship4CGo", 40);
		Ship8C2.Invoke("Ship8CGo", 40);
		
		
		//C wave[5]
		Ship2C2.Invoke("Ship2CGo", 42);
		Ship3C2.Invoke("Ship3CGo", 42);
		
		
		//B wave[3]
		
		
		Ship1B2.Invoke("Ship1BGo", 46);
		Ship1B2.Invoke("Ship1BGo", 46.5f);
		Ship8B2.Invoke("Ship8BGo", 47f);
		Ship3B2.Invoke("Ship3BGo", 47.5f);
		Ship6B2.Invoke("Ship6BGo", 48);
		Ship2B2.Invoke("Ship2BGo", 48.5f);
		Ship7B2.Invoke("Ship7BGo", 49);
		Ship4B2.Invoke("Ship4BGo", 49.5f);
		Ship5B2.Invoke("Ship5BGo", 50);

		

		
		//A wave[6.1]
		Ship1A2.Invoke("Ship1AGo", 52);
		Ship2A2.Invoke("Ship2AGo", 54f);
		
		Ship3A2.Invoke("Ship3AGo", 52f);
		Ship4A2.Invoke("Ship4AGo", 54);
		
		Ship5A2.Invoke("Ship5AGo", 52f);
		Ship6A2.Invoke("Ship6AGo", 54);
		
		Ship7A2.Invoke("Ship7AGo", 52);
		Ship8A2.Invoke("Ship8AGo", 54);
		
		
		//C wave[7]
		Ship1C2.Invoke("Ship1CGo", 60);
		Ship5C2.Invoke("Ship5CGo", 60);
		
		Ship6C2.Invoke("Ship6CGo", 60);
		Ship7C2.Invoke("Ship7CGo", 60);
		
		//D wave[5]
		
		Ship4D2.Invoke("Ship4DGo", 63);
		Ship8D2.Invoke("Ship8DGo", 63);
		
		Ship2D2.Invoke("Ship2DGo", 63);
		Ship3D2.Invoke("Ship3DGo", 63);

		
		
	}
	
	void Countdown()
	{
		
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		
		animSmash.Play("Smash");
		
		// Fly runs 2.5 s later, which is 3.5 s after the stage starts.
		Invoke ("Fly", 2.5f);
	}
	
	void Fly()
	{
		// Music starts only when this preference is 1. The LevelMusic check in Update can still
		// mute it on any frame.
		if(PlayerPrefs.GetInt("Music")==1)
		{
			audio.Play();	
		}
		
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	
	
	void Update () {
		
		
		// This is read every frame, so a change to the preference applies without reloading the
		// stage.
		if(PlayerPrefs.GetInt("LevelMusic")==0)
		{
			audio.mute=true;	
		}
		else
		{
			audio.mute=false;
		}
		
		
		
		// The grid's visibility follows the preference. The tap handler reads this renderer state
		// to decide whether GridCount grows.
		if(PlayerPrefs.GetInt("Grid")==1)
		{
			Grid.renderer.enabled=true;
		}
		else
		{
			Grid.renderer.enabled=false;
		}
		
		// The animator sees 0 during play and 1 once the win is flagged.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		
		
		
		// ShipNum is read from PlayerPrefs each frame and never written by this class. Once it
		// drops below 1 while the stage is not yet marked won, LevelEnd is queued once.
		if(PlayerPrefs.GetInt("ShipNum")<1 && PlayerPrefs.GetInt("Victory")==0)
		{
			Pause.btnPause.collider2D.enabled=false;
			
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0);
		
			

		}
		
		// The exit needs both the win flag and TouchEnabled. LevelEnd grants TouchEnabled only
		// after a 5.5 to 6.5 s delay, so earlier taps are ignored.
		if(Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory")==1 && TouchEnabled==true)
		{
			TouchEnabled=false;
			// Drops any Touch calls still pending, since LevelEnd may queue two of them.
			CancelInvoke("Touch");
			
			// Counts every finished stage, including replays of stages already won.
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount")+1);
	

			if(Grid.renderer.enabled==false)
			{
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount")+1);
			}
			
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			
			// Gives the fade-out a quarter second before the scene changes.
			Invoke("LevelMenu", 0.25f);
		}
	
	
	
	}
	
	/// <summary>
	/// Rates the run from Head.Health, and the first matching branch wins. Above 65 gives 3 stars,
	/// above 30 up to 65 gives 2, and above 0 up to 30 gives 1. At 0 or less, Stars stays 0 and
	/// nothing is saved. For example, Health 50 fails the first test and passes the second, so
	/// Stars becomes 2. A stored Stars33 of 1 is raised to 2, but a stored 3 is left alone.
	/// </summary>
	void LevelEnd()
	{
		
		 // This is queued for every outcome, so the exit tap opens by 6.5 s even when a branch
		 // below queues an earlier Touch.
		 Invoke("Touch", 6.5f);
		
		if(Head.Health>65)
		{
			Stars=3;
			
			 PlayerPrefs.SetInt("Stars33", 3);
			
			// A separate flag that records a three-star clear of this stage.
			PlayerPrefs.SetInt("3Stars33", 1);
		}
				
		else if(Head.Health>30 && Head.Health<70)
		{
			Stars=2;
			 Invoke("Touch", 6);
			
			// Only raises the saved rating, so a weaker replay never lowers a better earlier
			// result.
			if(PlayerPrefs.GetInt("Stars33")<2)
			{
				PlayerPrefs.SetInt("Stars33", 2);
			}
		}
				
		else if(Head.Health>0 && Head.Health<35)
		{
			Stars=1;
			Invoke("Touch", 5.5f);
			
			if(PlayerPrefs.GetInt("Stars33")<1)
			{
				PlayerPrefs.SetInt("Stars33", 1);
			}		
			
		}
		
	}
	
	

	
	void Resume()
	{
		// Restores normal time flow and re-enables the pause button collider that Update turns off
		// at the win.
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled=true;
	}
	
	void Touch()
	{
		TouchEnabled=true; 
	}
	
	void LevelMenu()
	{
		// The scene is chosen by build index, so this depends on the scene order in the build
		// settings.
		Application.LoadLevel(4);
	}
	
	
	
	
	
	
	
	
}
