/*
 * Runs one timed level. Start resets the Victory preference, fades the scene in, starts a
 * countdown and schedules every ship's Go method by name with Invoke, each at a fixed delay in
 * seconds. Each frame, Update copies PlayerPrefs settings into the audio mute, the grid renderer
 * and the result animators. When the ShipNum preference drops below 1, Update sets Victory to 1
 * and runs LevelEnd. LevelEnd grades Head.Health into stars, keeps the best grade under Stars37
 * and unlocks tapping after a delay. Once tapping is unlocked, a tap counts the win, fades out and
 * loads scene 4.
 */
using UnityEngine;

public class Level37 : MonoBehaviour {

	/// <summary>
	/// Its renderer is shown or hidden every frame from the Grid preference. If it is hidden at the
	/// winning tap, GridCount is raised.
	/// </summary>
	public GameObject Grid;

	/// <summary>
	/// Ship slots come in three sets per letter (no suffix, 2 and 3), so a ship type can launch
	/// more than once. Start calls each slot's Go method by its type's name, e.g. Ship1C2 still
	/// receives "Ship1CGo".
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
	/// Read only in LevelEnd, where its Health decides the star count.
	/// </summary>
	public Head Head;

	public Counter Counter;

	/// <summary>
	/// Its btnPause collider is switched off at victory so pause cannot be pressed over the
	/// results. Resume switches it back on.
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
	/// Gate for the closing tap. It is false from Start until Touch runs, and it also drives the
	/// animTap TouchEnabled parameter.
	/// </summary>
	public bool TouchEnabled;

	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;


	/// <summary>
	/// Ranges from 0 to 3. LevelEnd sets it and Update copies it into the three star animators each
	/// frame; it stays 0 when no grade applies.
	/// </summary>
	public int Stars;

	void Start () {
		// Cleared because Update's victory checks read this key, and a 1 left in it would count as
		// an immediate win.
		PlayerPrefs.SetInt("Victory",0);
		// Invoke delays count scaled time, so a leftover time scale of 0 would hold every call
		// scheduled below.
		Time.timeScale = 1f;
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown plays at 1 s and Fly follows 2.5 s later, so the 3-2-1 sequence ends at about
		// 3.5 s, just before the first ships launch at 4 s.
		Invoke("Countdown", 1f);
		// The method is found by its string name when the delay ends, so renaming a Go method
		// stops its launch. Ships leave in groups of two or four sharing a delay, from 4 s to 100
		// s.
		Ship2A.Invoke("Ship2AGo", 4f);
		Ship4A.Invoke("Ship4AGo", 4f);
		Ship6A.Invoke("Ship6AGo", 4f);
		Ship8A.Invoke("Ship8AGo", 4f);
		Ship3B.Invoke("Ship3BGo", 7f);
		Ship7B.Invoke("Ship7BGo", 7f);
		Ship1C.Invoke("Ship1CGo", 10f);
		Ship5C.Invoke("Ship5CGo", 10f);
		Ship1D.Invoke("Ship1DGo", 16f);
		Ship4D.Invoke("Ship4DGo", 16f);
		Ship6D.Invoke("Ship6DGo", 16f);
		Ship7D.Invoke("Ship7DGo", 16f);
		Ship2C.Invoke("Ship2CGo", 18f);
		Ship3C.Invoke("Ship3CGo", 18f);
		Ship5B.Invoke("Ship5BGo", 20f);
		Ship8B.Invoke("Ship8BGo", 20f);
		Ship1A.Invoke("Ship1AGo", 25f);
		Ship3A.Invoke("Ship3AGo", 25f);
		Ship5A.Invoke("Ship5AGo", 25f);
		Ship7A.Invoke("Ship7AGo", 25f);
		Ship2B.Invoke("Ship2BGo", 28f);
		Ship6B.Invoke("Ship6BGo", 28f);
		Ship4C.Invoke("Ship4CGo", 31f);
		Ship8C.Invoke("Ship8CGo", 31f);
		Ship5D.Invoke("Ship5DGo", 37f);
		Ship8D.Invoke("Ship8DGo", 37f);
		Ship2D.Invoke("Ship2DGo", 37f);
		Ship3D.Invoke("Ship3DGo", 37f);
		Ship6C.Invoke("Ship6CGo", 39f);
		Ship7C.Invoke("Ship7CGo", 39f);
		Ship1B.Invoke("Ship1BGo", 41f);
		Ship4B.Invoke("Ship4BGo", 41f);
		Ship1C2.Invoke("Ship1CGo", 48f);
		Ship2C2.Invoke("Ship2CGo", 48f);
		Ship3C2.Invoke("Ship3CGo", 48f);
		Ship4C2.Invoke("Ship4CGo", 48f);
		Ship5D2.Invoke("Ship5DGo", 53f);
		Ship8D2.Invoke("Ship8DGo", 53f);
		Ship6A2.Invoke("Ship6AGo", 55f);
		Ship7A2.Invoke("Ship7AGo", 55f);
		Ship5C2.Invoke("Ship5CGo", 62f);
		Ship6C2.Invoke("Ship6CGo", 62f);
		Ship7C2.Invoke("Ship7CGo", 62f);
		Ship8C2.Invoke("Ship8CGo", 62f);
		Ship1B2.Invoke("Ship1BGo", 67f);
		Ship4B2.Invoke("Ship4BGo", 67f);
		Ship2A2.Invoke("Ship2AGo", 69f);
		Ship3A2.Invoke("Ship3AGo", 69f);
		Ship4D2.Invoke("Ship4DGo", 75f);
		Ship5C3.Invoke("Ship5CGo", 75f);
		Ship8C3.Invoke("Ship8CGo", 75f);
		Ship1D2.Invoke("Ship1DGo", 82f);
		Ship5B2.Invoke("Ship5BGo", 82f);
		Ship8B2.Invoke("Ship8BGo", 82f);
		Ship2B2.Invoke("Ship2BGo", 86f);
		Ship7B2.Invoke("Ship7BGo", 86f);
		Ship3D2.Invoke("Ship3DGo", 86f);
		Ship6D2.Invoke("Ship6DGo", 86f);
		Ship1A2.Invoke("Ship1AGo", 88f);
		Ship4A2.Invoke("Ship4AGo", 88f);
		Ship5A2.Invoke("Ship5AGo", 88f);
		Ship8A2.Invoke("Ship8AGo", 88f);
		Ship2D2.Invoke("Ship2DGo", 94f);
		Ship7D2.Invoke("Ship7DGo", 94f);
		Ship3B2.Invoke("Ship3BGo", 94f);
		Ship6B2.Invoke("Ship6BGo", 94f);
		Ship1C3.Invoke("Ship1CGo", 96f);
		Ship4C3.Invoke("Ship4CGo", 96f);
		Ship2C3.Invoke("Ship2CGo", 100f);
		Ship3C3.Invoke("Ship3CGo", 100f);
		Ship6C3.Invoke("Ship6CGo", 100f);
		Ship7C3.Invoke("Ship7CGo", 100f);
	}
	
	/// <summary>
	/// Starts all four countdown animations in the same frame, then chains Fly.
	/// </summary>
	void Countdown () {
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}

	void Fly () {
		// Music starts only when the Music preference is exactly 1.
		if (PlayerPrefs.GetInt("Music") == 1){
			audio.Play ();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}

	void Update(){
		// Separate from Fly's Music check: a LevelMusic value of 0 silences the source even after
		// it has started playing.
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

		// The Victory preference is 0 during play and 1 once no ships remain, and the animator
		// follows that value.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);

		animTap.SetBool("TouchEnabled", TouchEnabled);

		// A ShipNum below 1 ends the level: pause is blocked, Victory becomes 1 and LevelEnd
		// grades the result.
		if (PlayerPrefs.GetInt("ShipNum") <1){
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}

		
		// All three conditions must hold, so a click during play, or at victory before Touch has
		// run, does nothing.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled){
			TouchEnabled = false;
			// Drops any Touch still pending from LevelEnd so it cannot re-enable tapping during
			// the fade-out.
			CancelInvoke("Touch");
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
			// Wins finished with the grid hidden are also counted in GridCount.
			if(Grid.renderer.enabled == false){
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
			}
			// The fade-out clips play on the fade-in and load-in animators. LevelMenu waits 0.25 s
			// before loading.
			animFadeIN.Play("FadeOUT");
			animLoadIN.Play("LoadOUT");
			Invoke("LevelMenu", 0.25f);
		}
	
	}
	/// <summary>
	/// Touch is scheduled at 6.5 s for every outcome. The 2-star and 1-star branches add calls at 6
	/// s and 5.5 s, so tapping unlocks sooner for lower grades. For example, with Health 50 the
	/// first test fails and the second passes, so Stars is 2 and taps open at 6 s.
	/// </summary>
	void LevelEnd(){
		Invoke("Touch", 6.5f);
		// The branches are tried in order, so the second covers Health above 30 up to 65 and the
		// third covers above 0 up to 30. At 0 or below, no branch runs and Stars stays 0.
		if (Head.Health >65){
			Stars = 3;
			// The top grade always writes 3 and sets the 3Stars37 flag.
			PlayerPrefs.SetInt("Stars37", 3);
			PlayerPrefs.SetInt("3Stars37", 1);
		} else if (Head.Health >30 && Head.Health < 70){
			Stars = 2;
			Invoke("Touch", 6f);
			// Keeps the best result: the saved value is only raised, so an earlier 3 survives a
			// 2-star run.
			if (PlayerPrefs.GetInt("Stars37") < 2){
				PlayerPrefs.SetInt("Stars37", 2);
			}
		} else if (Head.Health >0 && Head.Health < 35){
			Stars = 1;
			Invoke("Touch", 5.5f);
			if (PlayerPrefs.GetInt("Stars37") < 1){
				PlayerPrefs.SetInt("Stars37", 1);
			}
		}
	}

	/// <summary>
	/// Undoes what pausing and victory switch off: normal time and the pause button.
	/// </summary>
	void Resume(){
		Time.timeScale = 1f;
		Pause.btnPause.collider2D.enabled = true;
	}

	/// <summary>
	/// Reached only through the Invoke calls in LevelEnd. It unlocks the closing tap and the tap
	/// prompt animation.
	/// </summary>
	void Touch(){
		TouchEnabled = true;
	}
	/// <summary>
	/// Always loads build scene 4, whatever the result.
	/// </summary>
	void LevelMenu () {
		Application.LoadLevel (4);
	}
}
