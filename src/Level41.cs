/*
 * Runs one timed level: Start clears the stored Victory flag and the time scale, starts the fade
 * and countdown animations, and schedules every ship launch with delayed Invoke calls. Countdown
 * leads to Fly 2.5 seconds later. Update reads PlayerPrefs each frame for music, grid and victory
 * state. Once the stored ShipNum count falls below 1, it marks victory and calls LevelEnd.
 * LevelEnd turns the remaining Head.Health into a star rating and later enables the tap that
 * returns to the menu.
 */
using UnityEngine;

public class Level41 : MonoBehaviour {
	
	public GameObject Grid;
	
	/// <summary>
	/// Ship components grouped by type 1 to 8 and letter A to D, with a plain, a 2 and a 3 copy of
	/// each. In this class they serve only as targets for delayed launch calls.
	/// </summary>
	public Ships1A Ship1A; public Ships2A Ship2A; public Ships3A Ship3A;
	public Ships4A Ship4A; public Ships5A Ship5A; public Ships6A Ship6A;
	public Ships7A Ship7A; public Ships8A Ship8A;
	public Ships1A Ship1A2; public Ships2A Ship2A2; public Ships3A Ship3A2;
	public Ships4A Ship4A2; public Ships5A Ship5A2; public Ships6A Ship6A2;
	public Ships7A Ship7A2; public Ships8A Ship8A2;
	public Ships1A Ship1A3; public Ships2A Ship2A3; public Ships3A Ship3A3;
	public Ships4A Ship4A3; public Ships5A Ship5A3; public Ships6A Ship6A3;
	public Ships7A Ship7A3; public Ships8A Ship8A3;
	public Ships1B Ship1B; public Ships2B Ship2B; public Ships3B Ship3B;
	public Ships4B Ship4B; public Ships5B Ship5B; public Ships6B Ship6B;
	public Ships7B Ship7B; public Ships8B Ship8B;
	public Ships1B Ship1B2; public Ships2B Ship2B2; public Ships3B Ship3B2;
	public Ships4B Ship4B2; public Ships5B Ship5B2; public Ships6B Ship6B2;
	public Ships7B Ship7B2; public Ships8B Ship8B2;
	public Ships1B Ship1B3; public Ships2B Ship2B3; public Ships3B Ship3B3;
	public Ships4B Ship4B3; public Ships5B Ship5B3; public Ships6B Ship6B3;
	public Ships7B Ship7B3; public Ships8B Ship8B3;
	public Ships1C Ship1C; public Ships2C Ship2C; public Ships3C Ship3C;
	public Ships4C Ship4C; public Ships5C Ship5C; public Ships6C Ship6C;
	public Ships7C Ship7C; public Ships8C Ship8C;
	public Ships1C Ship1C2; public Ships2C Ship2C2; public Ships3C Ship3C2;
	public Ships4C Ship4C2; public Ships5C Ship5C2; public Ships6C Ship6C2;
	public Ships7C Ship7C2; public Ships8C Ship8C2;
	public Ships1C Ship1C3; public Ships2C Ship2C3; public Ships3C Ship3C3;
	public Ships4C Ship4C3; public Ships5C Ship5C3; public Ships6C Ship6C3;
	public Ships7C Ship7C3; public Ships8C Ship8C3;
	public Ships1D Ship1D; public Ships2D Ship2D; public Ships3D Ship3D;
	public Ships4D Ship4D; public Ships5D Ship5D; public Ships6D Ship6D;
	public Ships7D Ship7D; public Ships8D Ship8D;
	public Ships1D Ship1D2; public Ships2D Ship2D2; public Ships3D Ship3D2;
	public Ships4D Ship4D2; public Ships5D Ship5D2; public Ships6D Ship6D2;
	public Ships7D Ship7D2; public Ships8D Ship8D2;
	public Ships1D Ship1D3; public Ships2D Ship2D3; public Ships3D Ship3D3;
	public Ships4D Ship4D3; public Ships5D Ship5D3; public Ships6D Ship6D3;
	public Ships7D Ship7D3; public Ships8D Ship8D3;
	
	public Head Head;
	public Counter Counter;
	public Pause Pause;
	
	public Animator animFadeIN;
	public Animator animFadeOUT;
	public Animator animLoadIN;
	public Animator animLoadOUT;
	public Animator anim3; public Animator anim2; public Animator anim1;
	public Animator anim3Fly; public Animator anim2Fly; public Animator anim1Fly;
	public Animator animSmash;
	public Animator animVictory;
	public bool Victory;
	
	/// <summary>
	/// Gates the exit tap in Update. It stays false until a Touch call queued by LevelEnd sets it,
	/// and it also drives the tap Animator's TouchEnabled parameter.
	/// </summary>
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	public int Stars;
	
	void Start(){
		// PlayerPrefs persists across scenes, so a Victory of 1 left by an earlier level would
		// otherwise show the victory screen and accept the exit tap at once.
		PlayerPrefs.SetInt("Victory", 0);
		// Time.timeScale is global and survives scene loads, and Invoke delays count scaled time,
		// so at 0 none of the calls scheduled below would fire.
		Time.timeScale = 1;
		
		// Set Controls
		TouchEnabled = false;
		
		// Play Animation
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// Countdown begins at 1 second and queues Fly 2.5 seconds after that, so the digits fly
		// off and the music starts at 3.5 seconds, just before the first launches at 4 seconds.
		Invoke("Countdown", 1f);
		
		/// FIRST WAVE ///
		Ship1A3.Invoke("Ship1AGo", 4f); Ship2A3.Invoke("Ship2AGo", 4f);
		// Each Invoke runs the named method on that ship after the given seconds from level start,
		// so equal delays launch together. The string must match the method name on the ship's
		// class exactly.
		Ship5A3.Invoke("Ship5AGo", 4f); Ship6A3.Invoke("Ship6AGo", 4f);
		Ship4B.Invoke("Ship4BGo", 8f); Ship8B.Invoke("Ship8BGo", 8f);
		Ship3A3.Invoke("Ship3AGo", 10f); Ship7A3.Invoke("Ship7AGo", 10f);
		
		/// SECOND WAVE ///
		Ship1C3.Invoke("Ship1CGo", 18f); Ship2C3.Invoke("Ship2CGo", 18f);
		Ship5C3.Invoke("Ship5CGo", 18f); Ship6C3.Invoke("Ship6CGo", 18f);
		Ship4D.Invoke("Ship4DGo", 20f); Ship8D.Invoke("Ship8DGo", 20f);
		Ship3B.Invoke("Ship3BGo", 22f); Ship7B.Invoke("Ship7BGo", 22f);
		Ship3C3.Invoke("Ship3CGo", 28f); Ship4C3.Invoke("Ship4CGo", 28f);
		Ship7C3.Invoke("Ship7CGo", 28f); Ship8C3.Invoke("Ship8CGo", 28f);
		Ship1B.Invoke("Ship1BGo", 30f); Ship5B.Invoke("Ship5BGo", 30f);
		Ship2D.Invoke("Ship2DGo", 32f); Ship6D.Invoke("Ship6DGo", 32f);
		Ship1D.Invoke("Ship1DGo", 36f); Ship5D.Invoke("Ship5DGo", 36f);
		Ship3D.Invoke("Ship3DGo", 36f); Ship7D.Invoke("Ship7DGo", 36f);
		Ship2B.Invoke("Ship2BGo", 38f); Ship6B.Invoke("Ship6BGo", 38f);
		Ship1A.Invoke("Ship1AGo", 44f); Ship3A.Invoke("Ship3AGo", 44f);
		Ship6A.Invoke("Ship6AGo", 44f); Ship8A.Invoke("Ship8AGo", 44f);
		
		/// THIRD WAVE ///
		Ship2D2.Invoke("Ship2DGo", 50f); Ship7D2.Invoke("Ship7DGo", 50f);
		Ship4B2.Invoke("Ship4BGo", 50f); Ship5B2.Invoke("Ship5BGo", 50f);
		Ship5D2.Invoke("Ship5DGo", 55f); Ship3B2.Invoke("Ship3BGo", 55f);
		Ship6D2.Invoke("Ship6DGo", 55f); Ship8B2.Invoke("Ship8BGo", 55f);
		Ship2C.Invoke("Ship2CGo", 58f); Ship7C.Invoke("Ship7CGo", 58f);
		Ship4C.Invoke("Ship4CGo", 58f); Ship5C.Invoke("Ship5CGo", 58f);
		Ship1C.Invoke("Ship1CGo", 65f); Ship3C.Invoke("Ship3CGo", 65f);
		Ship6C.Invoke("Ship6CGo", 65f); Ship8C.Invoke("Ship8CGo", 65f);
		Ship2A.Invoke("Ship2AGo", 70f); Ship7A.Invoke("Ship7AGo", 70f);
		Ship4A.Invoke("Ship4AGo", 70f); Ship5A.Invoke("Ship5AGo", 70f);
		
		/// FOURTH WAVE ///
		Ship3D2.Invoke("Ship3DGo", 75f); Ship8D2.Invoke("Ship8DGo", 75f);
		// The last launches come at 100 seconds, but the level ends only when ShipNum drops below
		// 1, not at a fixed time.
		Ship1B2.Invoke("Ship1BGo", 75f); Ship6B2.Invoke("Ship6BGo", 75f);
		Ship2C2.Invoke("Ship2CGo", 80f); Ship7C2.Invoke("Ship7CGo", 80f);
		Ship4C2.Invoke("Ship4CGo", 80f); Ship5C2.Invoke("Ship5CGo", 80f);
		Ship3A2.Invoke("Ship3AGo", 85f); Ship5A2.Invoke("Ship5AGo", 85f);
		Ship6A2.Invoke("Ship6AGo", 85f); Ship8A2.Invoke("Ship8AGo", 85f);
		Ship1D2.Invoke("Ship1DGo", 90f); Ship4D2.Invoke("Ship4DGo", 90f);
		Ship2B2.Invoke("Ship2BGo", 92f); Ship7B2.Invoke("Ship7BGo", 92f);
		Ship1C2.Invoke("Ship1CGo", 95f); Ship3C2.Invoke("Ship3CGo", 95f);
		Ship6C2.Invoke("Ship6CGo", 95f); Ship8C2.Invoke("Ship8CGo", 95f);
		Ship2A2.Invoke("Ship2AGo", 100f); Ship7A2.Invoke("Ship7AGo", 100f);
		Ship1A2.Invoke("Ship1AGo", 100f); Ship4A2.Invoke("Ship4AGo", 100f);
	}
	
	void Countdown(){
		anim3.Play("3"); anim2.Play("2"); anim1.Play("1"); animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}
	
	void Fly(){
		// Music starts only when the stored Music setting is exactly 1. Update separately mutes it
		// every frame while LevelMusic is 0.
		if(PlayerPrefs.GetInt("Music") == 1){ audio.Play(); }
		anim3Fly.Play("3Fly"); anim2Fly.Play("2Fly"); anim1Fly.Play("1Fly");
	}
	
	void Update(){
		// Music
		if(PlayerPrefs.GetInt("LevelMusic") == 0){ audio.mute = true; } else { audio.mute = false; }
		
		// Show/Hide Grid
		if(PlayerPrefs.GetInt("Grid") == 1){ Grid.renderer.enabled = true; } else { Grid.renderer.enabled = false; }
		
		// Show End Level
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));
		
		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);
	
		// Level End
		if(PlayerPrefs.GetInt("ShipNum") < 1){
			// The check above is made on every frame, not once: the pause button is disabled,
			// Victory is stored as 1 and LevelEnd is queued.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}
		if(Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled){
			TouchEnabled = false;
			// Clearing the flag and cancelling pending Touch calls keeps a later Touch from
			// reopening the tap and counting this win twice in WinCount.
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			if(Grid.renderer.enabled == false){ PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1); }
			// The fade-out clips play on the fade-in Animators, and LevelMenu loads build index 4
			// a quarter second later.
			animFadeIN.Play("FadeOUT"); animLoadIN.Play("LoadOUT"); Invoke("LevelMenu", 0.25f);
		}
	}
	
	void LevelEnd(){
		// Touch is queued at 6.5 seconds for every outcome, including Health at or below 0, where
		// no branch matches and Stars stays 0. The 2 and 1 star branches add earlier calls at 6
		// and 5.5 seconds.
		Invoke("Touch", 6.5f);
		// 3 Stars
		if(Head.Health > 65){
			// The branches are tried in order, so the overlapping ranges resolve to the higher
			// rating: Health 68 gives 3 stars and Health 32 gives 2. A 3 star result is written
			// without comparing the stored value.
			Stars = 3; PlayerPrefs.SetInt("Stars41", 3); // Progress Bar
			PlayerPrefs.SetInt("3Stars41", 1); // Star Counter
		}
		// 2 Stars
		else if(Head.Health > 30 && Head.Health < 70){
			Stars = 2; Invoke("Touch", 6f);
			if(PlayerPrefs.GetInt("Stars41") < 2){ PlayerPrefs.SetInt("Stars41", 2); }	
		}
		// 1 Star
		else if(Head.Health > 0 && Head.Health < 35){ Stars = 1; Invoke("Touch", 5.5f);
			// Reached only for Health above 0 and not above 30. For example, Health 20 gives 1
			// star, and the stored Stars41 is only ever raised here, never lowered.
			if(PlayerPrefs.GetInt("Stars41") < 1){ PlayerPrefs.SetInt("Stars41", 1); }
		}
	}
	
	void Resume(){ Time.timeScale = 1; Pause.btnPause.collider2D.enabled = true; }
	void Touch(){ TouchEnabled = true;	}
	void LevelMenu(){ Application.LoadLevel(4); }
}
