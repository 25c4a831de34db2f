/*
 * Runs the same level flow as Level41, with its own launch timetable and with its ratings stored
 * under Stars42 and 3Stars42. Start resets the stored state and queues the fades, the countdown
 * and every ship launch. Update polls PlayerPrefs settings and watches ShipNum, then hands off to
 * LevelEnd, which rates Head.Health. A delayed Touch call opens the tap that loads the menu.
 */
using UnityEngine;

public class Level42 : MonoBehaviour {
	
	public GameObject Grid;
	
	/// <summary>
	/// Three copies of each ship type and letter. The timetable in Start launches each one used
	/// here at most once.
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
	/// Set only by Touch and cleared on the exit tap. Update mirrors it into the tap Animator.
	/// </summary>
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	public int Stars;
	
	void Start(){
		// A stale Victory of 1 in PlayerPrefs from another scene would otherwise trigger the end
		// screen and the exit tap immediately.
		PlayerPrefs.SetInt("Victory", 0);
		// Invoke delays advance with Time.timeScale, which persists between scenes, so it must be
		// 1 before the schedule below can run.
		Time.timeScale = 1;
		
		// Set Controls
		TouchEnabled = false;
		
		// Play Animation
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		
		// With the 2.5 second delay inside Countdown, Fly runs at 3.5 seconds, half a second
		// before the first ships leave at 4 seconds.
		Invoke("Countdown", 1f);
		
		/// FIRST WAVE ///
		Ship2C.Invoke("Ship2CGo", 4f); Ship4C.Invoke("Ship4CGo", 4f);
		// Delays are seconds of scaled time from this Start, and ships sharing a delay leave
		// together. This first wave ends at 14 seconds and the second runs from 17 to 37.
		Ship6C.Invoke("Ship6CGo", 4f); Ship8C.Invoke("Ship8CGo", 4f);
		Ship1A.Invoke("Ship1AGo", 7f); Ship3A.Invoke("Ship3AGo", 7f);
		Ship5A.Invoke("Ship5AGo", 7f); Ship7A.Invoke("Ship7AGo", 7f);
		Ship2B.Invoke("Ship2BGo", 13f); Ship6B.Invoke("Ship6BGo", 13f);
		Ship3D.Invoke("Ship3DGo", 14f); Ship7D.Invoke("Ship7DGo", 14f);
		
		/// SECOND WAVE ///
		Ship4A.Invoke("Ship4AGo", 17f); Ship8A.Invoke("Ship8AGo", 17f);
		Ship1C.Invoke("Ship1CGo", 20f); Ship5C.Invoke("Ship5CGo", 20f);
		Ship2A.Invoke("Ship2AGo", 26f); Ship6A.Invoke("Ship6AGo", 26f);
		Ship3C.Invoke("Ship3CGo", 26f); Ship7C.Invoke("Ship7CGo", 26f);
		Ship4B.Invoke("Ship4BGo", 30f); Ship8B.Invoke("Ship8BGo", 30f);
		Ship1D.Invoke("Ship1DGo", 30f); Ship5D.Invoke("Ship5DGo", 30f);
		Ship3B.Invoke("Ship3BGo", 35f); Ship7B.Invoke("Ship7BGo", 35f);
		Ship2D.Invoke("Ship2DGo", 37f); Ship6D.Invoke("Ship6DGo", 37f);
		
		/// THIRD WAVE ///
		Ship1C2.Invoke("Ship1CGo", 40f); Ship8C2.Invoke("Ship8CGo", 40f);
		// The third wave, 40 to 52 seconds, brings in the first of the second copies. The fourth
		// wave, from 58 seconds, runs through to the final launches at 100 seconds.
		Ship4A2.Invoke("Ship4AGo", 40f); Ship5A2.Invoke("Ship5AGo", 40f);
		Ship2C2.Invoke("Ship2CGo", 48f); Ship3C2.Invoke("Ship3CGo", 48f);
		Ship6A2.Invoke("Ship6AGo", 48f); Ship7A2.Invoke("Ship7AGo", 48f);
		Ship4D.Invoke("Ship4DGo", 52f); Ship8D.Invoke("Ship8DGo", 52f);
		Ship1B.Invoke("Ship1BGo", 52f); Ship5B.Invoke("Ship5BGo", 52f);
		
		/// FOURTH WAVE ///
		Ship1A2.Invoke("Ship1AGo", 58f); Ship8A2.Invoke("Ship8AGo", 58f);
		Ship2A2.Invoke("Ship2AGo", 58f); Ship3A2.Invoke("Ship3AGo", 58f);
		Ship4C2.Invoke("Ship4CGo", 58f); Ship5C2.Invoke("Ship5CGo", 58f);
		Ship6C2.Invoke("Ship6CGo", 58f); Ship7C2.Invoke("Ship7CGo", 58f);
		Ship2A3.Invoke("Ship2AGo", 65f); Ship4A3.Invoke("Ship4AGo", 65f);
		Ship5C3.Invoke("Ship5CGo", 66f); Ship7C3.Invoke("Ship7CGo", 66f);
		Ship3B2.Invoke("Ship3BGo", 69f); Ship6B2.Invoke("Ship6BGo", 69f);
		Ship8A3.Invoke("Ship8AGo", 75f); Ship6A3.Invoke("Ship6AGo", 75f);
		Ship1C3.Invoke("Ship1CGo", 76f); Ship3C3.Invoke("Ship3CGo", 76f);
		Ship2B2.Invoke("Ship2BGo", 79f); Ship7B2.Invoke("Ship7BGo", 79f);
		Ship1D2.Invoke("Ship1DGo", 82f); Ship5D2.Invoke("Ship5DGo", 82f);
		Ship4B2.Invoke("Ship4BGo", 82f); Ship8B2.Invoke("Ship8BGo", 82f);
		Ship1A3.Invoke("Ship1AGo", 85f); Ship3A3.Invoke("Ship3AGo", 85f);
		Ship5A3.Invoke("Ship5AGo", 85f); Ship7A3.Invoke("Ship7AGo", 85f);
		Ship2D2.Invoke("Ship2DGo", 88f); Ship6D2.Invoke("Ship6DGo", 88f);
		Ship2C3.Invoke("Ship2CGo", 92f); Ship4C3.Invoke("Ship4CGo", 92f);
		Ship8C3.Invoke("Ship8CGo", 92f); Ship6C3.Invoke("Ship6CGo", 92f);
		Ship3D2.Invoke("Ship3DGo", 96f); Ship7D2.Invoke("Ship7DGo", 96f);
		Ship1B2.Invoke("Ship1BGo", 100f); Ship5B2.Invoke("Ship5BGo", 100f);
		Ship4D2.Invoke("Ship4DGo", 100f); Ship8D2.Invoke("Ship8DGo", 100f);
	}
	
	void Countdown(){
		anim3.Play("3"); anim2.Play("2"); anim1.Play("1"); animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}
	
	void Fly(){
		// Only a stored Music value of exactly 1 starts playback. Muting is applied separately
		// every frame in Update from LevelMusic.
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
			// Update repeats this step on every frame while ShipNum stays below 1. Each pass
			// blocks the pause button, stores Victory as 1 and queues LevelEnd.
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}
		// All three conditions are needed: a new press, a stored victory and TouchEnabled, which
		// only a delayed Touch call sets.
		if(Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled){
			TouchEnabled = false;
			// Without cancelling, a still-pending Touch from LevelEnd could re-enable the tap and
			// add a second win to WinCount.
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			// A win counts toward GridCount only when the grid renderer, just set from the Grid
			// setting in this Update, is hidden.
			if(Grid.renderer.enabled == false){ PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1); }
			animFadeIN.Play("FadeOUT"); animLoadIN.Play("LoadOUT"); Invoke("LevelMenu", 0.25f);
		}
	}
	
	void LevelEnd(){
		// This 6.5 second Touch is queued regardless of rating, so even Health at or below 0,
		// which leaves Stars at 0, eventually allows the exit tap.
		Invoke("Touch", 6.5f);
		// 3 Stars
		if(Head.Health > 65){
			// Health above 65 always gives 3 stars. Because the later ranges overlap this one,
			// order decides: Health 67 gives 3 stars, not 2.
			Stars = 3; PlayerPrefs.SetInt("Stars42", 3); // Progress Bar
			PlayerPrefs.SetInt("3Stars42", 1); // Star Counter
		}
		// 2 Stars
		else if(Head.Health > 30 && Head.Health < 70){
			// Covers Health above 30 up to 65, for example 50. The extra Touch at 6 seconds opens
			// the tap half a second before the shared 6.5 second call.
			Stars = 2; Invoke("Touch", 6f);
			if(PlayerPrefs.GetInt("Stars42") < 2){ PlayerPrefs.SetInt("Stars42", 2); }	
		}
		// 1 Star
		else if(Head.Health > 0 && Head.Health < 35){ Stars = 1; Invoke("Touch", 5.5f);
			// Covers Health above 0 up to 30, for example 10, with the tap opening at 5.5 seconds.
			// The stored Stars42 is written only if it held 0.
			if(PlayerPrefs.GetInt("Stars42") < 1){ PlayerPrefs.SetInt("Stars42", 1); }
		}
	}
	
	/// <summary>
	/// Sets time back to normal speed and turns the pause button collider back on.
	/// </summary>
	void Resume(){ Time.timeScale = 1; Pause.btnPause.collider2D.enabled = true; }
	void Touch(){ TouchEnabled = true;	}
	void LevelMenu(){ Application.LoadLevel(4); }
}
