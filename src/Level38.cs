/*
 * Plays one timed level. Start clears the Victory preference, fades in, starts the 3-2-1 countdown
 * and uses Invoke to queue each ship's Go method at its own delay. Update reflects the music and
 * grid settings and the result state into the scene each frame. When the ShipNum preference falls
 * below 1, Update declares victory and calls LevelEnd, which turns Head.Health into a star grade
 * stored under Stars38 and later enables tapping. The first tap after that records the win and
 * returns to scene 4.
 */
using UnityEngine;

public class Level38 : MonoBehaviour {

	/// <summary>
	/// Shown only while the Grid preference is 1. A win with it hidden also increments GridCount.
	/// </summary>
	public GameObject Grid;
	
	/// <summary>
	/// Three slots per ship type let the same type launch several times. Each slot is triggered
	/// with its type's Go name, e.g. Ship2A3 receives "Ship2AGo".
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
	/// Its Health is read once per LevelEnd call to choose the grade.
	/// </summary>
	public Head Head;
	
	public Counter Counter;
	
	/// <summary>
	/// LevelEnd's trigger disables btnPause's collider, and Resume enables it again.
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
	public bool Victory;
	/// <summary>
	/// False until Touch runs from LevelEnd. While false, clicks after victory are ignored and
	/// animTap shows no prompt.
	/// </summary>
	public bool TouchEnabled;
	
	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;

	/// <summary>
	/// Stays 0 unless LevelEnd finds Health above 0. It is mirrored to all three star animators
	/// each frame.
	/// </summary>
	public int Stars;

	void Start () {
		// Must be cleared first, since Update treats a stored 1 as a finished level.
		PlayerPrefs.SetInt("Victory",0);
		// Scheduled Invoke calls count scaled time, so they only advance while the time scale is
		// above 0.
		Time.timeScale = 1f;
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// The countdown begins at 1 s and its fly-out at 3.5 s, just ahead of the first launches
		// at 4 s.
		Invoke("Countdown", 1f);
		// Each ship's Go method is called by string name after its delay, so the names must match
		// the ship classes' methods. The last launches run at 105 s.
		Ship3C.Invoke("Ship3CGo",4f); 
		Ship4C.Invoke("Ship4CGo",4f);
		Ship5A.Invoke("Ship5AGo",4f); 
		Ship6A.Invoke("Ship6AGo",4f);
		
		Ship1D.Invoke("Ship1DGo",8f);
		Ship2D.Invoke("Ship2DGo",8f);
		Ship7B.Invoke("Ship7BGo",10f);
		Ship8B.Invoke("Ship8BGo",10f);
		
		Ship2A.Invoke("Ship2AGo",14f); 
		Ship3A.Invoke("Ship3AGo",14f);
		Ship1C.Invoke("Ship1CGo",16f);
		Ship5C.Invoke("Ship5CGo",16f);
		
		Ship4B.Invoke("Ship4BGo",19f);
		Ship6B.Invoke("Ship6BGo",19f);
		Ship7D.Invoke("Ship7DGo",21f);
		Ship8D.Invoke("Ship8DGo",21f);
		
		Ship2C.Invoke("Ship2CGo",24f);
		Ship4A.Invoke("Ship4AGo",24f);
		
		Ship5B.Invoke("Ship5BGo",27f);
		Ship3D.Invoke("Ship3DGo",27f);
		
		// Written after the 27 s pair but fires at 26 s: the firing order follows the delay
		// values, not the order of these lines.
		Ship6C.Invoke("Ship6CGo",26f);
		Ship1A.Invoke("Ship1AGo",26f);
		
		Ship8C.Invoke("Ship8CGo",28f);
		Ship7A.Invoke("Ship7AGo",28f);
		
		Ship4D.Invoke("Ship4DGo",31f);
		Ship5D.Invoke("Ship5DGo",31f);
		
		Ship1B.Invoke("Ship1BGo",33f);
		Ship2B.Invoke("Ship2BGo",33f);
		
		Ship7C.Invoke("Ship7CGo",36f);
		Ship8A.Invoke("Ship8AGo",36f);
		
		Ship2C3.Invoke("Ship2CGo",39f);
		Ship3C3.Invoke("Ship3CGo",39f);
		Ship4C3.Invoke("Ship4CGo",41f);
		Ship8C3.Invoke("Ship8CGo",41f);
		
		Ship1D2.Invoke("Ship1DGo",44f);
		Ship5D2.Invoke("Ship5DGo",44f);
		Ship2A3.Invoke("Ship2AGo",46f);
		Ship6A3.Invoke("Ship6AGo",46f);
		
		Ship4B2.Invoke("Ship4BGo",50f);
		Ship8B2.Invoke("Ship8BGo",50f);
		Ship6C3.Invoke("Ship6CGo",52f);
		Ship7C3.Invoke("Ship7CGo",52f);
		
		Ship1C3.Invoke("Ship1CGo",54f);
		Ship5C3.Invoke("Ship5CGo",54f);
		Ship6D.Invoke("Ship6DGo",57f);
		Ship3B.Invoke("Ship3BGo",57f);
		
		Ship2A2.Invoke("Ship2AGo",60f);
		Ship7A2.Invoke("Ship7AGo",60f);
		Ship4C2.Invoke("Ship4CGo",62f);
		
		Ship5B2.Invoke("Ship5BGo",64f);
		Ship3D2.Invoke("Ship3DGo",66f);
		Ship6D2.Invoke("Ship6DGo",66f);
		
		Ship1C2.Invoke("Ship1CGo",68f);
		Ship3C2.Invoke("Ship3CGo",73f);
		Ship6C2.Invoke("Ship6CGo",73f);
		
		Ship1A2.Invoke("Ship1AGo",76f);
		Ship5A2.Invoke("Ship5AGo",76f);
		Ship2B2.Invoke("Ship2BGo",79f);
		Ship7B2.Invoke("Ship7BGo",79f);
		
		Ship4D2.Invoke("Ship4DGo",82f);
		Ship8D2.Invoke("Ship8DGo",82f);
		Ship8C2.Invoke("Ship8CGo",86f);
		Ship3A2.Invoke("Ship3AGo",88f);
		
		Ship2D2.Invoke("Ship2DGo",92f);
		Ship7D2.Invoke("Ship7DGo",92f);
		Ship6A2.Invoke("Ship6AGo",94f);
		Ship4A2.Invoke("Ship4AGo",96f);
		
		Ship3B2.Invoke("Ship3BGo",99f);
		Ship6B2.Invoke("Ship6BGo",99f);
		Ship5C2.Invoke("Ship5CGo",100f);
		Ship8A2.Invoke("Ship8AGo",102f);
		
		Ship1B2.Invoke("Ship1BGo",105f);
		Ship2C2.Invoke("Ship2CGo",105f);
		Ship7C2.Invoke("Ship7CGo",105f);
	}
	
	/// <summary>
	/// All countdown clips start in the same frame, and Fly follows 2.5 s later.
	/// </summary>
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}
	
	void Fly () {
		// Playback starts only when the Music preference equals 1.
		if (PlayerPrefs.GetInt("Music") == 1){
			audio.Play ();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}
	
	void Update(){
		// Re-evaluated every frame, so a change to LevelMusic mutes or unmutes the source at once.
		if (PlayerPrefs.GetInt("LevelMusic") == 0){
			audio.mute = true;
		} else{
			audio.mute = false;
		}
		
		if (PlayerPrefs.GetInt("Grid") == 1){
			Grid.renderer.enabled = true;
		} else{
			Grid.renderer.enabled = false;
		}
		
		// Feeds 0 during play and 1 after victory to the victory animator.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);

		animTap.SetBool("TouchEnabled", TouchEnabled);



		// A ShipNum below 1 means the level is cleared. The pause button is locked, the win flag
		// is stored and LevelEnd runs.
		if (PlayerPrefs.GetInt("ShipNum") <1){
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}
		
		
		// A click counts only after victory and once Touch has set TouchEnabled.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled){
			TouchEnabled = false;
			// A later Touch still queued could otherwise turn tapping back on during the fade-out.
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			// GridCount tracks wins completed without the grid shown.
			if(Grid.renderer.enabled == false){
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			// Fade-out clips run on the IN animators, and LevelMenu loads the next scene 0.25 s
			// later.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke("LevelMenu", 0.25f);
		}
		
	}
	/// <summary>
	/// Grades by Head.Health in order: above 65 gives 3, above 30 gives 2, above 0 gives 1. For
	/// example, Health 20 fails the first two tests, passes the third, and gets 1 star with taps
	/// open at 5.5 s. At 0 or below, only the 6.5 s Touch is queued.
	/// </summary>
	void LevelEnd(){
		Invoke("Touch", 6.5f);
		if (Head.Health >65){
			Stars = 3;
			// Three stars overwrite Stars38 directly and set the 3Stars38 flag.
			PlayerPrefs.SetInt("Stars38", 3);
			PlayerPrefs.SetInt("3Stars38", 1);
		} else if (Head.Health >30 && Head.Health < 70){
			Stars = 2;
			Invoke("Touch", 6f);
			// Only raises the stored grade, so a better earlier result is never lost.
			if (PlayerPrefs.GetInt("Stars38") < 2){
				PlayerPrefs.SetInt("Stars38", 2);
			}
		} else if (Head.Health >0 && Head.Health < 35){
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars38") < 1){
				PlayerPrefs.SetInt("Stars38", 1);
			}
		}
	}
	
	/// <summary>
	/// Restores normal time and the pause button after a pause.
	/// </summary>
	void Resume(){
		Time.timeScale = 1f;
		Pause.btnPause.collider2D.enabled = true;
	}
	
	/// <summary>
	/// Enables the finishing tap, and Update shows the tap prompt through animTap.
	/// </summary>
	void Touch(){
		TouchEnabled = true;
	}
	/// <summary>
	/// Build scene 4 is loaded after every win.
	/// </summary>
	void LevelMenu () {
		Application.LoadLevel (4);
	}
}
