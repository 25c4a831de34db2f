/*
 * Runs one timed ship level: Start resets the shared Victory pref, plays the intro fades, starts a
 * countdown and queues each ship's launch method by name at fixed delays from 4 to 66 seconds.
 * Update polls PlayerPrefs every frame for music, grid visibility, the remaining ship count and
 * the win state. Once ShipNum drops below 1, it locks the pause button and defers to LevelEnd,
 * which grades Head.Health into stars and stores the best grade under Stars35. After a delay,
 * Touch arms a tap that records win counters, fades out and loads scene 4.
 */
using UnityEngine;

public class Level35 : MonoBehaviour {
	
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
	/// Gates the end-of-level tap. It is false from Start until a delayed Touch runs after the win,
	/// and the first accepted tap clears it again so the exit path runs once.
	/// </summary>
	public bool TouchEnabled;
	/// <summary>
	/// Star grade set by LevelEnd, 0 until then. Update pushes it every frame to the three star
	/// animators.
	/// </summary>
	public int Stars;
	
	void Start () {
		// The Victory pref outlives the scene, so it is reset here. A win left by an earlier level
		// would otherwise make Update skip win detection for this one.
		PlayerPrefs.SetInt("Victory",0);
		// Every Invoke delay below runs on scaled time, so a time scale of 0 left over from a
		// pause would stall the whole schedule.
		Time.timeScale=1;
		TouchEnabled=false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown fires at 1 s and queues Fly 2.5 s later, so the intro finishes at 3.5 s, just
		// before the first launches at 4 s.
		Invoke("Countdown",1f);
		
		// Each call makes that ship component run its own Go method after the delay. The name is a
		// string resolved at runtime, so renaming a Go method is not caught by the compiler.
		Ship1B.Invoke("Ship1BGo",4f);
		Ship8B.Invoke("Ship8BGo",4f);
		Ship3D.Invoke("Ship3DGo",4f);
		Ship6D.Invoke("Ship6DGo",4f);
		Ship4C.Invoke("Ship4CGo",4f);
		Ship5C.Invoke("Ship5CGo",4f);
		Ship2A.Invoke("Ship2AGo",5f);
		Ship7A.Invoke("Ship7AGo",5f);
		
		Ship3B.Invoke("Ship3BGo",13f);
		Ship6B.Invoke("Ship6BGo",13f);
		Ship4D.Invoke("Ship4DGo",13f);
		Ship5D.Invoke("Ship5DGo",13f);
		Ship2C.Invoke("Ship2CGo",13f);
		Ship7C.Invoke("Ship7CGo",13f);
		Ship1A.Invoke("Ship1AGo",14f);
		Ship8A.Invoke("Ship8AGo",14f);
		
		Ship1D.Invoke("Ship1DGo",22f);
		Ship2D.Invoke("Ship2DGo",22f);
		Ship5B.Invoke("Ship5BGo",22f);
		Ship7B.Invoke("Ship7BGo",22f);
		Ship6C.Invoke("Ship6CGo",22f);
		Ship8C.Invoke("Ship8CGo",22f);
		Ship3A.Invoke("Ship3AGo",23f);
		Ship4A.Invoke("Ship4AGo",23f);
		
		Ship7D.Invoke("Ship7DGo",30f);
		Ship8D.Invoke("Ship8DGo",30f);
		Ship2B.Invoke("Ship2BGo",30f);
		Ship4B.Invoke("Ship4BGo",30f);
		Ship1C.Invoke("Ship1CGo",30f);
		Ship3C.Invoke("Ship3CGo",30f);
		Ship5A.Invoke("Ship5AGo",31f);
		Ship6A.Invoke("Ship6AGo",31f);
		
		// From here the suffix-2 instances and some suffix-3 C ships are launched, so one ship
		// type can be in flight more than once. Each instance is scheduled at most once.
		Ship2C3.Invoke("Ship2CGo",38f);
		Ship3C3.Invoke("Ship3CGo",38f);
		Ship6C3.Invoke("Ship6CGo",38f);
		Ship7C3.Invoke("Ship7CGo",38f);
		Ship1B2.Invoke("Ship1BGo",41f);
		Ship4B2.Invoke("Ship4BGo",41f);
		Ship5B2.Invoke("Ship5BGo",41f);
		Ship8B2.Invoke("Ship8BGo",41f);
		
		Ship1A2.Invoke("Ship1AGo",45f);
		Ship3A2.Invoke("Ship3AGo",45f);
		Ship6A2.Invoke("Ship6AGo",45f);
		Ship8A2.Invoke("Ship8AGo",45f);
		Ship2D2.Invoke("Ship2DGo",48f);
		Ship4D2.Invoke("Ship4DGo",48f);
		Ship5D2.Invoke("Ship5DGo",48f);
		Ship7D2.Invoke("Ship7DGo",48f);
		Ship1C2.Invoke("Ship1CGo",53f);
		Ship4C2.Invoke("Ship4CGo",53f);
		Ship5C2.Invoke("Ship5CGo",53f);
		Ship8C2.Invoke("Ship8CGo",53f);
		Ship2B2.Invoke("Ship2BGo",53f);
		Ship3B2.Invoke("Ship3BGo",53f);
		Ship6B2.Invoke("Ship6BGo",53f);
		Ship7B2.Invoke("Ship7BGo",53f);
		
		Ship2A2.Invoke("Ship2AGo",58f);
		Ship7A2.Invoke("Ship7AGo",58f);
		Ship3C2.Invoke("Ship3CGo",58f);
		Ship6C2.Invoke("Ship6CGo",58f);
		Ship2C2.Invoke("Ship2CGo",65f);
		Ship7C2.Invoke("Ship7CGo",65f);
		Ship3D2.Invoke("Ship3DGo",65f);
		Ship6D2.Invoke("Ship6DGo",65f);
		Ship1D2.Invoke("Ship1DGo",65f);
		Ship8D2.Invoke("Ship8DGo",65f);
		Ship4A2.Invoke("Ship4AGo",66f);
		Ship5A2.Invoke("Ship5AGo",66f);
	}
	
	/// <summary>
	/// Plays the three digit clips and the Smash clip at once, then schedules Fly 2.5 s later,
	/// which is 3.5 s after Start.
	/// </summary>
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly",2.5f);
	}
	
	void Fly () {
		// The Music pref only decides whether playback starts. Update mutes or unmutes the same
		// source from LevelMusic every frame, so both must allow it for the music to be heard.
		if (PlayerPrefs.GetInt("Music")==1) {
			audio.Play();	
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update () {
		
		// Read every frame so changes to these prefs take effect during play without reloading the
		// scene.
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
			
		// The animator parameters are refreshed each frame rather than set once, so the victory
		// panel, stars and tap hint follow whatever LevelEnd and the tap handler write.
		animVictory.SetInteger("Victory",PlayerPrefs.GetInt("Victory"));
		
		animStar1.SetInteger("Stars",Stars);
		animStar2.SetInteger("Stars",Stars);
		animStar3.SetInteger("Stars",Stars);
		
		animTap.SetBool("TouchEnabled",TouchEnabled);
		
		// ShipNum is a pref, so it is read fresh each frame. Setting Victory to 1 makes this test
		// fail on later frames, so LevelEnd is scheduled only once. Disabling the pause button's
		// collider stops the button from being clicked over the result screen.
		if (PlayerPrefs.GetInt("ShipNum")<1 && PlayerPrefs.GetInt("Victory")==0) {
			Pause.btnPause.collider2D.enabled=false;
			PlayerPrefs.SetInt("Victory",1);
			Invoke("LevelEnd",0f);
		}
		
		// A click before the win, or before a delayed Touch has run, is ignored. CancelInvoke
		// matters when Touch is queued twice. With 2 stars it fires at 6 s and 6.5 s, and a tap at
		// 6.2 s would otherwise be re-armed at 6.5 s.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory")==1 && TouchEnabled) {
			TouchEnabled=false;
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount")+1);
			// GridCount rises only for wins finished with the grid hidden. It reads the renderer
			// state that Update set earlier this frame.
			if (!Grid.renderer.enabled) {
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount")+1);
			}
			// The fade-out clips are played on the fade-in and load-in animators. LevelMenu
			// follows 0.25 s later.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke("LevelMenu",0.25f);
		}
	}
	
	/// <summary>
	/// Touch is always queued at 6.5 s. The 2-star and 1-star branches add an earlier one, so the
	/// tap opens at 6 s or 5.5 s in those cases.
	/// </summary>
	void LevelEnd () {
		Invoke("Touch",6.5f);
		
		// The branches are tested in order and the first match wins. Health 80 or 68 gives 3
		// stars, and 50 gives 2. Exactly 30 fails the second test and falls to 1 star, and 20
		// gives 1. At 0 or below nothing matches, so Stars stays 0 and only the 6.5 s Touch runs.
		if (Head.Health>65) {
			Stars=3;
			// Three is the top grade, so it is written without checking the stored best. 3Stars35
			// is a separate flag that is only ever set to 1.
			PlayerPrefs.SetInt("Stars35", 3);
			PlayerPrefs.SetInt("3Stars35", 1);
		}
			else if (Head.Health>30 && Head.Health<70) {
				Stars=2;
				Invoke("Touch", 6f);
				// Lower grades only raise the saved best, so a worse replay keeps an earlier
				// higher grade.
				if (PlayerPrefs.GetInt("Stars35")<2) {
					PlayerPrefs.SetInt("Stars35", 2);
				}
			}
				else if (Head.Health>0 && Head.Health<35) {
					Stars=1;
					Invoke("Touch", 5.5f);
					if (PlayerPrefs.GetInt("Stars35")<1) {
						PlayerPrefs.SetInt("Stars35", 1);
					}
				}
	}
	
	void Resume () {
		Time.timeScale = 1;
		// This re-enables the same collider that win detection in Update turns off.
		Pause.btnPause.collider2D.enabled=true;
	}
	
	void Touch() {
		TouchEnabled=true;	
	}
	
	void LevelMenu () {
		// Index 4 follows the build scene order, so reordering scenes changes where a win leads.
		Application.LoadLevel(4);
	} 
}
