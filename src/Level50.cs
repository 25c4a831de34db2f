/*
 * Runs one timed level. Start plays the intro animations, sets up a repeating rumble sound and a
 * countdown, and schedules a fixed timetable of ship launches by invoking each ship component's
 * launch method by name after a delay in seconds. Update reads PlayerPrefs every frame for the
 * mute and grid settings and passes Victory, Stars and TouchEnabled to the animators. It detects
 * the win when ShipNum drops below 1 while Head.Health is positive. LevelEnd then turns health
 * into a star grade and saves the best one, Touch later opens input, and the next tap records the
 * win and loads scene 4 after a short fade.
 */
using UnityEngine;

public class Level50 : MonoBehaviour 
{
	/// <summary>
	/// Its renderer is shown or hidden every frame from the Grid preference, and its state at the
	/// winning tap decides whether GridCount goes up.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Start overwrites this with the second AudioSource on this object, so a value assigned in the
	/// Inspector is not kept.
	/// </summary>
	public AudioSource Rumble;
	
	/// <summary>
	/// Each ship type has three sets: the plain name, the 2 suffix and the 3 suffix. Start calls
	/// Invoke on every ship it launches, so if one of those fields is unassigned, Start throws at
	/// that call and no later launch is scheduled.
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
    /// Head.Health is read twice: it must be above 0 for the win check, and LevelEnd uses it to
    /// choose the star grade.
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
    /// Gates the final tap. It is false from Start until a Touch invoke fires after LevelEnd, and
    /// it is cleared again on the accepted tap so the win is recorded only once.
    /// </summary>
    public bool TouchEnabled;

    public Animator animStar1;
    public Animator animStar2;
    public Animator animStar3;
    public Animator animTap;

    /// <summary>
    /// Stays 0 until LevelEnd sets it to 1, 2 or 3; Update feeds it to the three star animators
    /// every frame.
    /// </summary>
    public int Stars;

	void Start()
	{

		// Rumble takes index 1, so this object needs at least two AudioSources; otherwise the
		// indexing throws and the rest of Start never runs.
		AudioSource[] sounds = GetComponents<AudioSource>();
		Rumble = sounds[1];

		// The first rumble check comes at 15 s, then one every 18 s for the rest of the scene;
		// Rumbling decides whether anything actually plays.
		InvokeRepeating("Rumbling", 15f, 18f);

		// Victory lives in PlayerPrefs and not in the field, so it must be reset here. A leftover
		// 1 from an earlier level would block the win check in Update.
		PlayerPrefs.SetInt("Victory", 0);
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown runs at 1 s and schedules Fly 2.5 s later, so the count-in ends at 3.5 s, just
		// before the first launches at 4 s.
		Invoke("Countdown", 1f);

		
		// Each call asks that ship component to run the named method after the given seconds. The
		// order of the calls does not matter, only the delays, which run from 4 s to 132 s. Invoke
		// uses scaled time, so while MMlogo or SLogoE hold timeScale at 0, no launch fires.
		Ship2E3.Invoke("Ship2EGo", 4f);
		Ship3E3.Invoke("Ship3EGo", 4f);
		
		Ship6E3.Invoke("Ship6EGo", 4f);
		Ship7E3.Invoke("Ship7EGo", 4f);




		Ship1D3.Invoke("Ship1DGo", 9f);
		Ship5D3.Invoke("Ship5DGo", 9f);

		Ship4C.Invoke("Ship4CGo", 11f);
		Ship8C.Invoke("Ship8CGo", 11f);



		Ship2A3.Invoke("Ship2AGo", 14f);		
		Ship3A3.Invoke("Ship3AGo", 14f);

		Ship6A3.Invoke("Ship6AGo", 14f);
		Ship7A3.Invoke("Ship7AGo", 14f);




		Ship1B.Invoke("Ship1BGo", 17f);
		Ship5B.Invoke("Ship5BGo", 17f);



		Ship2E.Invoke("Ship2EGo", 20f);
		Ship3E.Invoke("Ship3EGo", 20f);



		Ship5A.Invoke("Ship5AGo", 25f);
		Ship8A.Invoke("Ship8AGo", 25f);



		Ship6D.Invoke("Ship6DGo", 28f);
		Ship7D.Invoke("Ship7DGo", 28f);
		


		Ship1B2.Invoke("Ship1BGo", 30f);
		Ship4B.Invoke("Ship4BGo", 30f);



		Ship6E.Invoke("Ship6EGo", 35f);
		Ship7E.Invoke("Ship7EGo", 35f);


		//40
		Ship1C.Invoke("Ship1CGo", 40f);
		Ship4C2.Invoke("Ship4CGo", 40f);




		Ship2D.Invoke("Ship2DGo", 44f);
		Ship3D.Invoke("Ship3DGo", 44f);



		Ship5B2.Invoke("Ship5BGo", 45f);
		Ship8B.Invoke("Ship8BGo", 45f);



		Ship1A.Invoke("Ship1AGo", 50f);
		Ship4A.Invoke("Ship4AGo", 50f);



		Ship5C.Invoke("Ship5CGo", 52f);
		Ship8C2.Invoke("Ship8CGo", 52f);




		Ship2B.Invoke("Ship2BGo", 56f);
		Ship3B.Invoke("Ship3BGo", 56f);
		
		Ship6B.Invoke("Ship6BGo", 56f);
		Ship7B.Invoke("Ship7BGo", 56f);



		Ship1E.Invoke("Ship1EGo", 59f);
		Ship4E.Invoke("Ship4EGo", 59f);
		
		Ship5E.Invoke("Ship5EGo", 59f);
		Ship8E.Invoke("Ship8EGo", 59f);



		Ship2C.Invoke("Ship2CGo", 65f);
		Ship3C.Invoke("Ship3CGo", 65f);
		
		Ship6C.Invoke("Ship6CGo", 65f);
		Ship7C.Invoke("Ship7CGo", 65f);




		Ship2A.Invoke("Ship2AGo", 72f);
		Ship3A.Invoke("Ship3AGo", 72f);
		
		Ship6A.Invoke("Ship6AGo", 72f);
		Ship7A.Invoke("Ship7AGo", 72f);




		Ship1D.Invoke("Ship1DGo", 75f);
		Ship8D.Invoke("Ship8DGo", 75f);

		Ship4D.Invoke("Ship4DGo", 75f);
		Ship5D.Invoke("Ship5DGo", 75f);



		Ship2E2.Invoke("Ship2EGo", 78f);
		Ship5E2.Invoke("Ship5EGo", 78f);


		Ship4A2.Invoke("Ship4AGo", 82f);
		Ship7A2.Invoke("Ship7AGo", 82f);


		Ship3B2.Invoke("Ship3BGo", 85f);
		Ship6B2.Invoke("Ship6BGo", 85f);
		
		Ship1D2.Invoke("Ship1DGo", 87f);
		Ship8D2.Invoke("Ship8DGo", 87f);



		Ship4B2.Invoke("Ship4BGo", 90f);
		Ship8B2.Invoke("Ship8BGo", 90f);		
		
		
		Ship1C2.Invoke("Ship1CGo", 92f);
		Ship5C2.Invoke("Ship5CGo", 92f);



		Ship6E2.Invoke("Ship6EGo", 95f);
		Ship8E2.Invoke("Ship8EGo", 95f);


		Ship1A2.Invoke("Ship1AGo", 100f);
		Ship3A2.Invoke("Ship3AGo", 100f);
		
		Ship2B2.Invoke("Ship2BGo", 103f);
		Ship7B2.Invoke("Ship7BGo", 103f);
		

		
		Ship4D2.Invoke("Ship4DGo", 105f);
		Ship5D2.Invoke("Ship5DGo", 105f);


		Ship3C2.Invoke("Ship3CGo", 108f);
		Ship7C2.Invoke("Ship7CGo", 108f);

		Ship1E2.Invoke("Ship1EGo", 111f);
		Ship4E2.Invoke("Ship4EGo", 111f);

		Ship5A2.Invoke("Ship5AGo", 114f);
		Ship8A2.Invoke("Ship8AGo", 114f);

		Ship2D2.Invoke("Ship2DGo", 117f);
		Ship6D2.Invoke("Ship6DGo", 117f);
		
		Ship3E2.Invoke("Ship3EGo", 120f);
		Ship7E2.Invoke("Ship7EGo", 120f);

		Ship2A2.Invoke("Ship2AGo", 125f);
		Ship6C2.Invoke("Ship6CGo", 125f);

		Ship3D2.Invoke("Ship3DGo", 129f);
		Ship7D2.Invoke("Ship7DGo", 129f);


		Ship2C2.Invoke("Ship2CGo", 132f);
		Ship6A2.Invoke("Ship6AGo", 132f);
	}
	
	
	/// <summary>
	/// Starts the 3, 2, 1 and Smash animations in the same frame, then schedules Fly.
	/// </summary>
	void Countdown()
	{
        anim3.Play("3");
        anim2.Play("2");
        anim1.Play("1");
		animSmash.Play("Smash");
		Invoke("Fly", 2.5f);
	}

	void Fly()
	{
		// Music starts only if the Music preference is exactly 1; an unset key reads as 0 and
		// leaves it silent. Muting is handled separately in Update.
		if(PlayerPrefs.GetInt("Music") == 1)
			audio.Play();
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");

	}
	
    /// <summary>
    /// Polls settings every frame, pushes state into the animators, then runs the one-time win
    /// check and handles the final tap.
    /// </summary>
    void Update ()
    {
		// Because this is re-read every frame, changing LevelMusic mid-level mutes or unmutes the
		// music and Rumble together. A value of 0, which is also what a missing key returns, mutes
		// both.
		if(PlayerPrefs.GetInt("LevelMusic") == 0)
		{
			audio.mute = true;
			Rumble.mute = true;
		}
		else
		{
			audio.mute = false;
			Rumble.mute = false;
		}



		if(PlayerPrefs.GetInt("Grid") == 1)
		{
			Grid.renderer.enabled = true;
		}
		else
		{
			Grid.renderer.enabled = false;
		}		
            
            
       

			
		// The animators are driven from state, not triggered. They see Victory 0 until the win is
		// flagged, Stars 0 until LevelEnd runs, and TouchEnabled false until a Touch invoke fires.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

			animStar1.SetInteger("Stars", Stars);
			animStar2.SetInteger("Stars", Stars);
			animStar3.SetInteger("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);

		
		// Setting Victory to 1 inside this block makes the condition false on the next frame, so
		// LevelEnd is scheduled only once. Disabling the pause button's collider stops it being
		// clicked from here on.
		if(PlayerPrefs.GetInt("ShipNum") < 1 && Head.Health > 0 && PlayerPrefs.GetInt("Victory") == 0)
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}
		
		if(Input.GetMouseButtonDown(0))
		{	
			// Clicks before the win, or before Touch has fired, fall through and are ignored.
			if(PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
			{
				TouchEnabled = false;
				// Up to three Touch invokes from LevelEnd may still be pending. Cancelling them
				// keeps TouchEnabled false, so a second tap cannot count the win again.
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				
				// GridCount counts wins finished with the grid hidden, judged by the renderer
				// state Update set earlier this frame.
				if(Grid.renderer.enabled == false)
				{
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);

				}
				
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				// The 0.25 s delay lets the fade and load-out clips start before scene 4 replaces
				// this one.
				Invoke("LevelMenu", 0.25f);
			}

		}
    }

    /// <summary>
    /// The 6.5 s Touch is always scheduled; the 2-star and 1-star branches add an earlier one, so
    /// input opens at 6.5, 6 or 5.5 s, whichever Touch fires first. The branches are tested in
    /// order, so the effective ranges are above 65, above 30 up to 65, and above 0 up to 30. For
    /// example, Health 80 gives 3 stars, 50 gives 2, and 30 gives 1.
    /// </summary>
    void LevelEnd()
    {
		Invoke("Touch", 6.5f);
		if(Head.Health > 65)
		{
			Stars = 3;
			// Three stars overwrite Stars50 unconditionally and also set the separate 3Stars50
			// flag to 1.
			PlayerPrefs.SetInt("Stars50", 3);

			PlayerPrefs.SetInt("3Stars50", 1);
		}
		else if(Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6f);
			
			// Only raises the stored grade, so a weaker replay never lowers an earlier best.
			if(PlayerPrefs.GetInt("Stars50") < 2)
				PlayerPrefs.SetInt("Stars50", 2);
		}
		else if(Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch", 5.5f);
			
			if(PlayerPrefs.GetInt("Stars50") < 1)
				PlayerPrefs.SetInt("Stars50", 1);
		}

    }

	/// <summary>
	/// Runs on the InvokeRepeating schedule whether or not sound is on. It plays only when the
	/// Sound preference is 1, and the mute from Update still applies on top.
	/// </summary>
	void Rumbling()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			Rumble.Play();
		}
	}
	
	/// <summary>
	/// Freezes game time and blocks the pause button; Resume undoes both. With timeScale at 0,
	/// every pending Invoke here and on the ships waits as well.
	/// </summary>
	void MMlogo()
	{
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}
	
	/// <summary>
	/// Does the same freeze as MMlogo and also stores ShipEseen as 1.
	/// </summary>
	void SLogoE()
	{
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt("ShipEseen", 1);
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// Restores time and re-enables the pause button unconditionally, including after the win check
	/// has disabled it.
	/// </summary>
	void Resume()
	{
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}
	void Touch()
	{
		TouchEnabled = true;
	}
	
	/// <summary>
	/// Loads by build index 4, so reordering the scenes in the build list changes where this goes.
	/// </summary>
	void LevelMenu()
	{
		Application.LoadLevel(4);
	}
}
