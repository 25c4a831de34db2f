using UnityEngine;

/// <summary>
/// Level controller for level 16: like Level60 but it opens paused behind a zone logo that the
/// first tap dismisses, and it has no rumble or ink checks.
/// </summary>
public class Level16 : MonoBehaviour {
	
	public GameObject Grid;
	public Animator animZoneLogo;
	public bool ZoneLogo;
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
	public bool TouchEnabled;
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	public int Stars;
	
	void Start () {
		//Zone logo enables Pause with 0
		ZoneLogo = true;
		// The near-zero delay runs PSlogo on the first frame, after other Start methods, so the
		// game opens paused behind the zone logo.
		Invoke("PSlogo",0.0000001f);
		//Victory is False and Players can't touch the game world
		PlayerPrefs.SetInt("Victory",0);
		// Resets a timeScale that a paused earlier scene may have left at 0, so the logo Invoke
		// above can fire.
		Time.timeScale = 1;
		TouchEnabled = false;
		//FadeIN animation
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		//Start of countdown
		Invoke("Countdown",1);
		//Ships sequence for all 'normal' 1 - 8 ships
		Ship4A2.Invoke("Ship4AGo",4);
		Ship2B2.Invoke("Ship2BGo",4);
		Ship5A2.Invoke("Ship5AGo",9);
		Ship6B2.Invoke("Ship6BGo",9);
		Ship7B2.Invoke("Ship7BGo",7);
		Ship3B2.Invoke("Ship3BGo",12);
		Ship1A2.Invoke("Ship1AGo",14);
		Ship8A2.Invoke("Ship8AGo",14);
		Ship3B3.Invoke("Ship3BGo",17);
		Ship6B3.Invoke("Ship6BGo",17);
		// Call order here does not matter; only the delay values set when each ship launches.
		Ship2A.Invoke("Ship2AGo",24);
		//"By pairs" starts here
		Ship6A.Invoke("Ship6AGo",20);
		Ship3A.Invoke("Ship3AGo",21);
		Ship7A.Invoke("Ship7AGo",23);
		Ship4B.Invoke("Ship4BGo",22);
		Ship1B.Invoke("Ship1BGo",23);
		Ship5B.Invoke("Ship5BGo",26);
		Ship8B.Invoke("Ship8BGo",26);
		//Whole array
		Ship1A.Invoke("Ship1AGo",29);
		Ship8A.Invoke("Ship8AGo",29);
		Ship2B.Invoke("Ship2BGo",31);
		Ship7B.Invoke("Ship7BGo",31);
		Ship3B.Invoke("Ship3BGo",31);
		Ship6B.Invoke("Ship6BGo",31);
		Ship4A.Invoke("Ship4AGo",29);
		Ship5A.Invoke("Ship5AGo",29);
		Ship2A2.Invoke("Ship2AGo",34);
		Ship7A2.Invoke("Ship7AGo",34);
		Ship3A2.Invoke("Ship3AGo",34);
		Ship6A2.Invoke("Ship6AGo",34);
		Ship1B2.Invoke("Ship1BGo",39);
		Ship8B2.Invoke("Ship8BGo",39);
		Ship4B2.Invoke("Ship4BGo",39);
		Ship5B2.Invoke("Ship5BGo",39);
	}
	//Countdown animations, then the numbers fly away
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly",2.5f);
	}
	//Start the level music and let the countdown numbers fly away
	void Fly () {
		if (PlayerPrefs.GetInt("Music") == 1){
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
		} else {
			this.audio.mute = false;
		}
		//Show or hide Grid depending on Player Preferences
		if (PlayerPrefs.GetInt("Grid") == 1) {
			Grid.renderer.enabled = true;
		} else {
			Grid.renderer.enabled = false;
		}
		//Set animator values with script values	
		animVictory.SetInteger("Victory",PlayerPrefs.GetInt("Victory"));
		animZoneLogo.SetBool("ZoneLogo",ZoneLogo);
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
		//Condition for player victory - run certain functions and show winning banner with parameter Victory
		if (PlayerPrefs.GetInt("ShipNum") < 1) {
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory",1);
			// Queued again on every frame while no ships remain, as the condition stays true.
			Invoke("LevelEnd",0);
		}
		//Pause placed on Zone logo
		//Zone logo dissapear after first touch and pause placed on Pause button below
		if (Input.GetMouseButtonDown(0)) {
			if (ZoneLogo) {
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Pause.audio.Play();
				}
				ZoneLogo = false;
				// A tiny timeScale instead of 0 lets Invoke advance: 0.007 scaled seconds take
				// about 0.7 real seconds before Resume restores full speed.
				Time.timeScale = 0.01f;
				Invoke("Resume",0.007f);
			}
			//To leave victory screen player must touch the screen
			//It will bring player back to levels list
			if (PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled) {
				TouchEnabled = false;
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount",PlayerPrefs.GetInt("WinCount") + 1);
				if (Grid.renderer.enabled == false) {
					PlayerPrefs.SetInt("GridCount",PlayerPrefs.GetInt("GridCount") + 1);
				}
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				Invoke("LevelMenu",0.25f);	
			}
		}
	}
	//We enable victory and disable player movement
	//We give player stars depending on their performance and save the scores
	void LevelEnd () {
		Invoke("Touch",6.5f);
		// Same overlapping health bands as level 60: 66 to 69 gives 3 stars and 31 to 34 gives 2.
		if(Head.Health > 65)
		{
			Stars = 3;
			// The 3 star score is always written; lower results only raise a smaller saved value.
			PlayerPrefs.SetInt("Stars16", 3);
			PlayerPrefs.SetInt("3Stars16", 1);
		} else if(Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch",6);
			if (PlayerPrefs.GetInt("Stars16") < 2) {
				PlayerPrefs.SetInt("Stars16", 2);
			}
		} else if(Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch",5.5f);
			if (PlayerPrefs.GetInt("Stars16") < 1) {
				PlayerPrefs.SetInt("Stars16", 1);
			}
		}
	}
	//Below there are functions that control To Pause game
	void PSlogo () {
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}
	void Resume () {
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	//Function that sets Touch value free
	void Touch () {
		TouchEnabled = true;
	}
	//Function to bring player back at Level Menu Screen
	void LevelMenu () {
		Application.LoadLevel(4);
	}
}
