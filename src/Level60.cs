/*
 * Runs one level's flow. Start queues a repeating rumble, clears the stored "Victory" key, begins
 * the fade and countdown, and schedules every ship launch by method name with Invoke at fixed
 * delays. Update runs every frame: it copies PlayerPrefs and fields into mute flags, grid
 * visibility and animator parameters, and declares a win once "ShipNum" drops below 1 while
 * Head.Health is positive. LevelEnd then awards stars and enables a tap through Touch. That tap
 * updates counters, fades out and calls LevelMenu to change scene. PlayerPrefs keys and the
 * TouchEnabled and Stars fields carry the state between these steps.
 */
using UnityEngine;

public class Level60 : MonoBehaviour {
	
	public GameObject Grid;
	/// <summary>
	/// Start overwrites any inspector value here with the second AudioSource on this object.
	/// </summary>
	public AudioSource   Rumble; //Play when boss is attacking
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
	
	public Head Head;
	public Counter Counter;
	public Pause Pause;
	public InkNuke Ink;
	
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
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	public int Stars;
	
	void Start () {
		//Second audio source is the boss rumble, played repeatedly
		AudioSource[] audio  = GetComponents<AudioSource>();
		// Needs at least two AudioSource components on this object, or indexing [1] throws. The
		// local array named audio hides the inherited audio property only inside Start.
		Rumble      = audio[1];
		// Rumbling first runs at 15 s and then every 18 s (15, 33, 51 …). Invoke delays use scaled
		// time, so they stop while Time.timeScale is 0.
		InvokeRepeating("Rumbling",15,18);
		//Victory is False and Players can't touch the game world
		PlayerPrefs.SetInt("Victory",0);
		TouchEnabled = false;
		//FadeIN animation
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		//Start of countdown - after 1 sec
		Invoke("Countdown",1);
		//Ships sequence
		Ship6A.Invoke("Ship6AGo",26);
		Ship3A.Invoke("Ship3AGo",26);
		
		Ship3E.Invoke("Ship3EGo",4);
		Ship6E.Invoke("Ship6EGo",4);
		
		Ship2E.Invoke("Ship2EGo",16);
		Ship7E.Invoke("Ship7EGo",16);
		Ship3C.Invoke("Ship3CGo",16);
		Ship6C.Invoke("Ship6CGo",16);

		Ship1B.Invoke("Ship1BGo",9);
		Ship8B.Invoke("Ship8BGo",9);
		Ship4D.Invoke("Ship4DGo",9);
		Ship5D.Invoke("Ship5DGo",9);
	
		Ship4E.Invoke("Ship4EGo",28);
		Ship5E.Invoke("Ship5EGo",28);
	
		Ship2A.Invoke("Ship2AGo",6);
		Ship7A.Invoke("Ship7AGo",6);
	
		Ship1D.Invoke("Ship1DGo",19);
		Ship8D.Invoke("Ship8DGo",19);
		Ship4B.Invoke("Ship4BGo",19);
		Ship5B.Invoke("Ship5BGo",19);
		
		Ship1E.Invoke("Ship1EGo",40);
		Ship8E.Invoke("Ship8EGo",40);
		
		Ship4A.Invoke("Ship4AGo",38);
		Ship5A.Invoke("Ship5AGo",38);
		Ship3D.Invoke("Ship3DGo",39);
		Ship6D.Invoke("Ship6DGo",39);
		Ship2B.Invoke("Ship2BGo",39);
		Ship7B.Invoke("Ship7BGo",39);
	
		Ship2C.Invoke("Ship2CGo",26);
		Ship7C.Invoke("Ship7CGo",26);
		
		Ship2E3.Invoke("Ship2EGo",62);
		Ship7E3.Invoke("Ship7EGo",62);
	
		Ship1C.Invoke("Ship1CGo",60);
		Ship8C.Invoke("Ship8CGo",60);
		Ship3A3.Invoke("Ship3AGo",60);
		Ship6A3.Invoke("Ship6AGo",60);
		
		Ship1D3.Invoke("Ship1DGo",29);
		Ship8D3.Invoke("Ship8DGo",29);
		Ship1D3.Invoke("Ship1DGo",76);
		Ship8D3.Invoke("Ship8DGo",76);
		Ship3B3.Invoke("Ship3BGo",76);
		Ship6B3.Invoke("Ship6BGo",76);
		
		Ship4C.Invoke("Ship4CGo",50);
		Ship5C.Invoke("Ship5CGo",50);
		Ship4C3.Invoke("Ship4CGo",72);
		Ship5C3.Invoke("Ship5CGo",72);
		
		Ship1A.Invoke("Ship1AGo",50);
		Ship8A.Invoke("Ship8AGo",50);
		Ship2A3.Invoke("Ship2AGo",72);
		Ship7A3.Invoke("Ship7AGo",72);
		
		Ship3E3.Invoke("Ship3EGo",82);
		Ship6E3.Invoke("Ship6EGo",82);
		Ship1C3.Invoke("Ship1CGo",82);
		Ship8C3.Invoke("Ship8CGo",82);
		
		Ship2B3.Invoke("Ship2BGo",85);
		Ship7B3.Invoke("Ship7BGo",85);
		Ship3B.Invoke("Ship3BGo",54);
		Ship6B.Invoke("Ship6BGo",54);
		Ship2D.Invoke("Ship2DGo",54);
		Ship7D.Invoke("Ship7DGo",54);
		
		Ship4D3.Invoke("Ship4DGo",64);
		Ship5D3.Invoke("Ship5DGo",64);
		
		Ship3A2.Invoke("Ship3AGo",93);
		Ship6A2.Invoke("Ship6AGo",93);
		Ship2A2.Invoke("Ship2AGo",93);
		Ship7A2.Invoke("Ship7AGo",93);
		
		Ship4A2.Invoke("Ship4AGo",95);
		Ship5A2.Invoke("Ship5AGo",95);
		Ship1A2.Invoke("Ship1AGo",95);
		Ship8A2.Invoke("Ship8AGo",95);
		
		Ship5C2.Invoke("Ship5CGo",120);
		Ship4C2.Invoke("Ship4CGo",120);
		Ship1C2.Invoke("Ship1CGo",120);
		Ship8C2.Invoke("Ship8CGo",120);
		Ship2C2.Invoke("Ship2CGo",118);
		Ship3C2.Invoke("Ship3CGo",118);
		Ship6C2.Invoke("Ship6CGo",118);
		Ship7C2.Invoke("Ship7CGo",118);
		
		Ship4B2.Invoke("Ship4BGo",106);
		Ship5B2.Invoke("Ship5BGo",106);
		Ship1B2.Invoke("Ship1BGo",106);
		Ship8B2.Invoke("Ship8BGo",106);
		Ship2B2.Invoke("Ship2BGo",105);
		Ship3B2.Invoke("Ship3BGo",105);
		Ship6B2.Invoke("Ship6BGo",105);
		Ship7B2.Invoke("Ship7BGo",105);
		
		Ship4E2.Invoke("Ship4EGo",132);
		Ship5E2.Invoke("Ship5EGo",132);
		Ship1E2.Invoke("Ship1EGo",132);
		Ship8E2.Invoke("Ship8EGo",132);
		Ship2E2.Invoke("Ship2EGo",130);
		Ship3E2.Invoke("Ship3EGo",130);
		Ship6E2.Invoke("Ship6EGo",130);
		Ship7E2.Invoke("Ship7EGo",130);
		
		Ship5D2.Invoke("Ship5DGo",112);
		Ship4D2.Invoke("Ship4DGo",112);
		Ship1D2.Invoke("Ship1DGo",112);
		Ship8D2.Invoke("Ship8DGo",112);
		Ship2D2.Invoke("Ship2DGo",111);
		Ship3D2.Invoke("Ship3DGo",111);
		Ship6D2.Invoke("Ship6DGo",111);
		Ship7D2.Invoke("Ship7DGo",111);
	}
	//Countdown animations, then the numbers fly away
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		// Fly runs 2.5 s after Countdown, which is 3.5 s after Start.
		Invoke("Fly",2.5f);
	}
	//Start the level music and let the countdown numbers fly away
	void Fly () {
		if (PlayerPrefs.GetInt("Music") == 1){
			// The audio property gives the first AudioSource, which holds the music. Rumble is the
			// second.
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update () {
		//Music control for sounds that has to run from script
		if (PlayerPrefs.GetInt("LevelMusic") == 0) {
			this.audio.mute = true;
			Rumble.mute = true;
		} else {
			this.audio.mute = false;
			Rumble.mute = false;
		}
		//Show or hide Grid depending on Player Preferences
		if (PlayerPrefs.GetInt("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		//Set animator values with script values	
		animVictory.SetInteger("Victory",PlayerPrefs.GetInt("Victory"));
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
		//Condition for player victory - run certain functions and show winning banner with parameter Victory
		if (PlayerPrefs.GetInt("ShipNum") < 1 && Head.Health > 0) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory",1);
			Invoke("LevelEnd",0);
		}
		//To leave victory screen player must touch the screen
		//It will bring player back to levels list
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory")==1 && TouchEnabled) {
			TouchEnabled = false;
			// Clearing TouchEnabled and the pending Touch calls stops a second tap before the
			// scene loads from adding to WinCount again.
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount",PlayerPrefs.GetInt("WinCount") + 1);
			// GridCount counts only the wins finished with the grid hidden.
			if (Grid.renderer.enabled == false) {
				PlayerPrefs.SetInt("GridCount",PlayerPrefs.GetInt("GridCount") + 1);
			}
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			// The 0.25 s delay lets the fade-out start before the scene changes.
			Invoke("LevelMenu",0.25f);
			
		}
	}
	//We enable victory and disable player movement
	//We give player stars depending on their performance and save the scores
	void LevelEnd () {
		// Lower tiers add an earlier Touch, and the earliest one enables the tap first: 3 stars
		// wait 6.5 s, 2 stars 6 s and 1 star 5.5 s.
		Invoke("Touch",6.5f);
		// The branches are tested in order, so the ranges that overlap are settled by the first
		// match. For example, health 66 gives 3 stars, 65 gives 2 (because >65 failed), 31 gives
		// 2, and 30 gives 1. Health of 0 or below matches no branch, so Stars stays 0 and nothing
		// is saved.
		if(Head.Health > 65)
		{
			Stars = 3;
			// Three stars is the top tier, so it is written without a check. The lower tiers only
			// raise a smaller saved best and never lower it.
			PlayerPrefs.SetInt("Stars60", 3);
			PlayerPrefs.SetInt("3Stars60", 1);
			// These extra keys are set only on a 3-star win. "Level60noHit" needs health of
			// exactly 100.
			if(Ink.InkFull){
				PlayerPrefs.SetInt("Level60noInk", 1);
			}
			if (Head.Health == 100) {
				PlayerPrefs.SetInt("Level60noHit", 1);
			}
		} else if(Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch",6);
			if (PlayerPrefs.GetInt("Stars60") < 2) {
				PlayerPrefs.SetInt("Stars60", 2);
			}
		} else if(Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch",5.5f);
			if (PlayerPrefs.GetInt("Stars60") < 1) {
				PlayerPrefs.SetInt("Stars60", 1);
			}
		}
	}
	//Play Rumble for boss attack
	void Rumbling () {
		// The rumble keeps to the "Sound" preference, and Update mutes it through "LevelMusic".
		if (PlayerPrefs.GetInt("Sound") == 1){
			Rumble.Play();	
		}
	}
	//Below there are functions that control To Pause game
	void MMlogo () {
		// A timeScale of 0 freezes every scaled Invoke, including the ship launches. Turning off
		// the pause button's collider stops it from taking input while frozen.
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}
	void SLogoE () {
		Pause.btnPause.collider2D.enabled = false;
		// Stores that the E-ship logo has been shown, then freezes the game the same way as
		// MMlogo.
		PlayerPrefs.SetInt("ShipEseen",1);
		Time.timeScale = 0;
	}
	void Resume () {
		// Undoes both pause helpers. Scaled time resumes, so pending launches continue from where
		// they stopped.
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	//Function that sets Touch value free
	void Touch () {
		TouchEnabled = true;
	}
	//Function to bring player back at Level Menu Screen or to the Ending
	void LevelMenu () {
		// Loads build index 4 once "EndingViewed" is 1. Any other value, including an unset key
		// that reads as 0, sends the player to build index 66.
		if (PlayerPrefs.GetInt("EndingViewed") == 1) {
			Application.LoadLevel(4);
		} else {
			Application.LoadLevel(66);
		}
	}
}
