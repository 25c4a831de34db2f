/*
 * Drives a single timed stage. Start resets the PlayerPrefs win flag, starts the intro fades and
 * the countdown, and schedules by name every ship launch on the ship components wired in the
 * Inspector. Each frame, Update copies the music and grid preferences into the scene and passes
 * the win, star and tap state to the animators. It flags the win when ShipNum drops below 1.
 * LevelEnd turns Head.Health into a star rating, keeps the best saved value, and later opens the
 * tap that fades out and loads scene 4.
 */
using UnityEngine;

public class Level34 : MonoBehaviour {
	
	public GameObject Grid;
	
	/// <summary>
	/// Inspector-wired ship components in four letter groups of eight numbered types, each with
	/// second and third copies. Start launches some of them by method name, so every one it names
	/// must be assigned.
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
	/// Its Health when the win is flagged sets the star rating in LevelEnd.
	/// </summary>
	public Head Head;
	public Counter Counter;
	/// <summary>
	/// The btnPause collider is disabled by Update when the win is flagged and enabled again by
	/// Resume.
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
	/// Only Touch sets this true. The exit tap clears it, so leaving the stage happens once.
	/// </summary>
	public bool TouchEnabled=false;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	/// <summary>
	/// Remains 0 until LevelEnd sets 1 to 3. Update sends it to each star animator every frame.
	/// </summary>
	public int Stars=0;
	
	
	void Start () {
		
		
		
		// The win flag lives in PlayerPrefs and survives scene loads, so it is reset here. A stale
		// 1 would stop Update from ever detecting this stage's win.
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke counts scaled time, so a time scale still at 0 would hold back the countdown and
		// all launches scheduled below.
		Time.timeScale = 1;
		
		TouchEnabled=false;
		
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// Timeline from Start: countdown at 1 s, music and fly-out at 3.5 s, first launches at 4 s
		// and final launches at 70 s.
		Invoke ("Countdown", 1);

		
		
		//A ship wave[2]
		Ship2A.Invoke("Ship2AGo", 4);	
		Ship3A.Invoke("Ship3AGo", 4);
		
		//D wave[1]
		Ship6D.Invoke("Ship6DGo", 7);
		Ship7D.Invoke("Ship7DGo", 7);	
		
		//C wave[1]
		Ship1C.Invoke("Ship1CGo", 8);
		Ship5C.Invoke("Ship5CGo", 8);
		
		//B ship wave[1]
		Ship4B.Invoke("Ship4BGo", 11);
		Ship8B.Invoke("Ship8BGo", 11);
		
		//A wave[3]
		Ship6A.Invoke("Ship6AGo", 13);
		Ship7A.Invoke("Ship7AGo", 13);
		
		//D wave[2]
		Ship2D.Invoke("Ship2DGo", 16);
		Ship3D.Invoke("Ship3DGo", 16);
		
		//C wave[2]
		Ship4C.Invoke("Ship4CGo", 17);
		Ship8C.Invoke("Ship8CGo", 17);
	 
		
		//B ship wave[2]
		Ship1B.Invoke("Ship1BGo", 20);
		Ship5B.Invoke("Ship5BGo", 20);


		//C wave [3]
		 Ship2C.Invoke("Ship2CGo", 24);
		 Ship3C.Invoke("Ship3CGo", 24);
		 Ship6C.Invoke("Ship6CGo", 24);
		 Ship7C.Invoke("Ship7CGo", 24);
	
		//D wave[3]
		Ship1D.Invoke("Ship1DGo", 27);
		Ship4D.Invoke("Ship4DGo", 27);
		Ship5D.Invoke("Ship5DGo", 27);
		Ship8D.Invoke("Ship8DGo", 27);
		
		
		//A wave [4]
		Ship1A.Invoke("Ship1AGo", 30);
		Ship4A.Invoke("Ship4AGo", 30);
		Ship5A.Invoke("Ship5AGo", 30);
		Ship8A.Invoke("Ship8AGo", 30);
		
		
		//B ship wave[3]
		Ship2B.Invoke("Ship2BGo", 33);
		Ship3B.Invoke("Ship3BGo", 33);
		
		
		Ship6B.Invoke("Ship6BGo", 33);
		Ship7B.Invoke("Ship7BGo", 33);
		
		//C wave[4]
		Ship3C2.Invoke("Ship3CGo", 36);
		Ship4C2.Invoke("Ship4CGo", 36);
		
		//A wave[5]
		Ship5A2.Invoke("Ship5AGo", 38);
		Ship6A2.Invoke("Ship6AGo", 38);

		
		//B wave[4]
		Ship1B2.Invoke("Ship1BGo", 43);
		Ship2B2.Invoke("Ship2BGo", 43);
		
		Ship7B2.Invoke("Ship7BGo", 43);
		Ship8B2.Invoke("Ship8BGo", 43);
		
		//C wave [5]
		Ship2C3.Invoke("Ship2CGo", 46);
		Ship6C3.Invoke("Ship6CGo", 46);
		
		//D wave[4]
		Ship1D2.Invoke("Ship1DGo", 50);
		Ship3D2.Invoke("Ship3DGo", 50);
		
		Ship4D2.Invoke("Ship4DGo", 50);
		Ship5D2.Invoke("Ship5DGo", 50);
		
		Ship7D2.Invoke("Ship7DGo", 50);
		Ship8D2.Invoke("Ship8DGo", 50);
		
		//C wave[6]
		 Ship5C2.Invoke("Ship5CGo", 53);
		 Ship6C2.Invoke("Ship6CGo", 53);
	
		//A wave[6]
		Ship3A2.Invoke("Ship3AGo", 56);
		Ship4A2.Invoke("Ship4AGo", 56);
		
		
		//D wave [5]
		Ship2D2.Invoke("Ship2DGo", 58);
		Ship6D2.Invoke("Ship6DGo", 58);
	
		
		//B wave[5]
		Ship3B2.Invoke("Ship3BGo", 62);
		Ship4B2.Invoke("Ship4BGo", 62);
		
		
		
		//C wave[7]
		Ship1C2.Invoke("Ship1CGo", 65);
		Ship2C2.Invoke("Ship2CGo", 65);
		
		Ship7C2.Invoke("Ship7CGo", 65);
		Ship8C2.Invoke("Ship8CGo", 65);
		
		//B wave[6]
		Ship5B2.Invoke("Ship5BGo", 68);
		Ship6B2.Invoke("Ship6BGo", 68);

		
		//A wave[8]
		Ship1A2.Invoke("Ship1AGo", 70);
		Ship2A2.Invoke("Ship2AGo", 70);
		
		Ship7A2.Invoke("Ship7AGo", 70);
		Ship8A2.Invoke("Ship8AGo", 70);
		
		
	
		
	}
	
	void Countdown()
	{
		
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		
		animSmash.Play("Smash");
		
		// Fly follows 2.5 s later, which is 3.5 s into the stage.
		Invoke ("Fly", 2.5f);
	}
	
	void Fly()
	{
		// Playback begins only when this preference is 1. Update may still mute it through
		// LevelMusic.
		if(PlayerPrefs.GetInt("Music")==1)
		{
			audio.Play();	
		}
		
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	
	
	void Update () {
		
		
		// Polled each frame so the mute follows the preference while the stage runs.
		if(PlayerPrefs.GetInt("LevelMusic")==0)
		{
			audio.mute=true;	
		}
		else
		{
			audio.mute=false;
		}
		
		
		
		// Renderer state mirrors the preference. The exit tap checks it to count wins made with
		// the grid hidden.
		if(PlayerPrefs.GetInt("Grid")==1)
		{
			Grid.renderer.enabled=true;
		}
		else
		{
			Grid.renderer.enabled=false;
		}
		
		// 0 while the stage is being played, 1 after the win.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);
		
		
		
		
		// ShipNum comes from PlayerPrefs and is never written here. Once it drops below 1,
		// LevelEnd is queued a single time, guarded by the win flag.
		if(PlayerPrefs.GetInt("ShipNum")<1 && PlayerPrefs.GetInt("Victory")==0)
		{
			Pause.btnPause.collider2D.enabled=false;
			
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0);
		
			

		}
		
		// The exit requires the win flag plus TouchEnabled. TouchEnabled arrives 5.5 to 6.5 s
		// after LevelEnd, so earlier taps do nothing.
		if(Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory")==1 && TouchEnabled==true)
		{
			TouchEnabled=false;
			// Cancels Touch calls still queued, because LevelEnd can schedule two.
			CancelInvoke("Touch");
			
			// Grows on every completed stage, repeated wins included.
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount")+1);
	

			if(Grid.renderer.enabled==false)
			{
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount")+1);
			}
			
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			
			// Leaves a quarter second for the fade-out before loading.
			Invoke("LevelMenu", 0.25f);
		}
	
	
	
	}
	
	/// <summary>
	/// Converts Head.Health into stars, and the first matching branch is taken. Above 65 earns 3,
	/// above 30 up to 65 earns 2, and above 0 up to 30 earns 1. At 0 or below, Stars stays 0 and
	/// nothing is stored. For example, Health 20 fails the first two tests and passes the third, so
	/// Stars becomes 1 and Stars34 is set to 1 only if it was still 0.
	/// </summary>
	void LevelEnd()
	{
		
		 // Scheduled on every path, so the tap is enabled no later than 6.5 s even if a branch
		 // adds an earlier Touch.
		 Invoke("Touch", 6.5f);
		
		if(Head.Health>65)
		{
			Stars=3;
			
			 PlayerPrefs.SetInt("Stars34", 3);
			
			// A distinct flag marking that this stage has been cleared with three stars.
			PlayerPrefs.SetInt("3Stars34", 1);
		}
				
		else if(Head.Health>30 && Head.Health<70)
		{
			Stars=2;
			 Invoke("Touch", 6f);
			
			// Writes only when the new rating beats the stored one, so the best result is kept.
			if(PlayerPrefs.GetInt("Stars34")<2)
			{
				PlayerPrefs.SetInt("Stars34", 2);
			}
		}
				
		else if(Head.Health>0 && Head.Health<35)
		{
			Stars=1;
			Invoke("Touch", 5.5f);
			
			if(PlayerPrefs.GetInt("Stars34")<1)
			{
				PlayerPrefs.SetInt("Stars34", 1);
			}		
			
		}
		
	}
	
	

	
	void Resume()
	{
		// Puts time back to normal speed and re-enables the pause button collider that Update
		// disables on the win.
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled=true;
	}
	
	void Touch()
	{
		TouchEnabled=true; 
	}
	
	void LevelMenu()
	{
		// The target is a build index, so it depends on the scene order in the build settings.
		Application.LoadLevel(4);
	}
	
	
	
	
	
	
	
	
}
