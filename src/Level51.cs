/*
 * Drives a single timed level. Start reads the second AudioSource as the rumble, schedules the
 * intro countdown and a recurring rumble, and queues a launch table in which each ship component
 * runs its own Go method by name after a set delay. Every frame, Update applies the LevelMusic and
 * Grid preferences and feeds Victory, Stars and TouchEnabled to the animators. When the ShipNum
 * preference falls below 1 with Head still above 0 health, it flags the win once and schedules
 * LevelEnd. LevelEnd grades health into stars stored under Stars51, Touch opens input later, and
 * the next tap counts the win and loads scene 4.
 */
using UnityEngine;

public class Level51 : MonoBehaviour 
{
	/// <summary>
	/// Whether this renderer is hidden at the winning tap decides whether GridCount is incremented;
	/// its visibility follows the Grid preference every frame.
	/// </summary>
	public GameObject Grid;
	/// <summary>
	/// Start replaces whatever was assigned here with the AudioSource at index 1.
	/// </summary>
	public AudioSource Rumble;
	
	/// <summary>
	/// Ships come in three sets per type, told apart by no suffix, 2 or 3. If a field that Start
	/// launches is unassigned, the exception stops Start there and leaves every later launch
	/// unscheduled.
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
	/// Its Health must stay above 0 for the win to register, and it sets the star grade.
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
    /// Stays false until a Touch invoke scheduled by LevelEnd fires. The accepted tap resets it, so
    /// only one tap can record the win.
    /// </summary>
    public bool TouchEnabled;

    public Animator animStar1;
    public Animator animStar2;
    public Animator animStar3;
    public Animator animTap;

    /// <summary>
    /// Zero until LevelEnd picks 1 to 3; the star animators read it every frame.
    /// </summary>
    public int Stars;

	void Start()
	{

		// If fewer than two AudioSources exist on this object, sounds[1] throws and nothing after
		// it in Start runs.
		AudioSource[] sounds = GetComponents<AudioSource>();
		Rumble = sounds[1];

		// The first call comes after 15 s and repeats every 18 s; Rumbling checks the Sound
		// preference each time.
		InvokeRepeating("Rumbling", 15f, 18f);

		// Resetting the stored Victory flag is needed because the win check requires it to be 0. A
		// 1 left over from another level would stop this level from ever ending.
		PlayerPrefs.SetInt("Victory", 0);
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		// Countdown at 1 s plus Fly 2.5 s later puts the end of the count-in at 3.5 s, ahead of
		// the first launches at 4 s.
		Invoke("Countdown", 1f);

		// The launch table runs from 4 s to 120 s, with most entries firing two or four ships at
		// the same delay. The order of calls is irrelevant; for example, the 110 s pair is listed
		// before the 103 s pair but still fires later. A timeScale of 0 from MMlogo or SLogoE
		// pauses all of them.
		Ship1E.Invoke("Ship1EGo", 4f);
		Ship2E.Invoke("Ship2EGo", 4f);

		Ship7C.Invoke("Ship7CGo", 8f);
		Ship8C.Invoke("Ship8CGo", 8f);

		Ship3D.Invoke("Ship3DGo", 11f);
		Ship4D.Invoke("Ship4DGo", 11f);

		Ship5B.Invoke("Ship5BGo", 13f);
		Ship6B.Invoke("Ship6BGo", 13f);

		Ship2A3.Invoke("Ship2AGo", 16f);
		Ship7A3.Invoke("Ship7AGo", 16f);

		Ship3E3.Invoke("Ship3EGo", 18f);
		Ship6E3.Invoke("Ship6EGo", 18f);

		// Ship1D3 is the only ship launched at 24 s.
		Ship1D3.Invoke("Ship1DGo", 24f);

		Ship5E.Invoke("Ship5EGo", 28f);
		Ship6E.Invoke("Ship6EGo", 28f);

		Ship3C.Invoke("Ship3CGo", 32f);
		Ship4C.Invoke("Ship4CGo", 32f);

		Ship7D.Invoke("Ship7DGo", 35f);
		Ship8D.Invoke("Ship8DGo", 35f);

		Ship1B.Invoke("Ship1BGo", 37f);
		Ship2B.Invoke("Ship2BGo", 37f);
		
		Ship3A3.Invoke("Ship3AGo", 40f);
		Ship6A3.Invoke("Ship6AGo", 40f);

		Ship2E3.Invoke("Ship2EGo", 42f);
		Ship7E3.Invoke("Ship7EGo", 42f);

		Ship4D3.Invoke("Ship4DGo", 45f);
		Ship5D3.Invoke("Ship5DGo", 45f);

		Ship1C.Invoke("Ship1CGo", 50f);
		Ship2C.Invoke("Ship2CGo", 50f);

		Ship5C.Invoke("Ship5CGo", 50f);
		Ship6C.Invoke("Ship6CGo", 50f);

		Ship4A.Invoke("Ship4AGo", 53f);
		Ship8A.Invoke("Ship8AGo", 53f);

		Ship3B.Invoke("Ship3BGo", 56f);
		Ship7B.Invoke("Ship7BGo", 56f);

		Ship4E.Invoke("Ship4EGo", 60f);
		Ship8E.Invoke("Ship8EGo", 60f);

		Ship1D.Invoke("Ship1DGo", 65f);
		Ship2D.Invoke("Ship2DGo", 65f);

		Ship5D.Invoke("Ship5DGo", 65f);
		Ship6D.Invoke("Ship6DGo", 65f);

		Ship3C2.Invoke("Ship3CGo", 66f);
		Ship7C2.Invoke("Ship7CGo", 66f);

		Ship4B.Invoke("Ship4BGo", 69f);
		Ship8B.Invoke("Ship8BGo", 69f);

		Ship1A.Invoke("Ship1AGo", 71f);
		Ship2A.Invoke("Ship2AGo", 71f);

		Ship5A.Invoke("Ship5AGo", 71f);
		Ship6A.Invoke("Ship6AGo", 71f);

		Ship3D2.Invoke("Ship3DGo", 74f);
		Ship7D2.Invoke("Ship7DGo", 74f);

		Ship3E.Invoke("Ship3EGo", 77f);
		Ship7E.Invoke("Ship7EGo", 77f);
		
		Ship1B2.Invoke("Ship1BGo", 80f);
		Ship2B2.Invoke("Ship2BGo", 80f);
		
		Ship5B2.Invoke("Ship5BGo", 80f);
		Ship6B2.Invoke("Ship6BGo", 80f);

		Ship4D2.Invoke("Ship4DGo", 82f);
		Ship8D2.Invoke("Ship8DGo", 82f);

		Ship3A.Invoke("Ship3AGo", 86f);
		Ship7A.Invoke("Ship7AGo", 86f);

		Ship2C2.Invoke("Ship2CGo", 90f);
		Ship4C2.Invoke("Ship4CGo", 90f);

		Ship6C2.Invoke("Ship6CGo", 90f);
		Ship8C2.Invoke("Ship8CGo", 90f);

		Ship1D2.Invoke("Ship1DGo", 93f);
		Ship5D2.Invoke("Ship5DGo", 93f);

		Ship1E2.Invoke("Ship1EGo", 96f);
		Ship3E2.Invoke("Ship3EGo", 96f);

		Ship5E2.Invoke("Ship5EGo", 96f);
		Ship7E2.Invoke("Ship7EGo", 96f);

		Ship2A2.Invoke("Ship2AGo", 110f);
		Ship6A2.Invoke("Ship6AGo", 110f);

		Ship4B2.Invoke("Ship4BGo", 103f);
		Ship8B2.Invoke("Ship8BGo", 103f);

		Ship1C2.Invoke("Ship1CGo", 106f);
		Ship5C2.Invoke("Ship5CGo", 106f);

		Ship4A2.Invoke("Ship4AGo", 108f);
		Ship8A2.Invoke("Ship8AGo", 108f);

		Ship2D2.Invoke("Ship2DGo", 111f);
		Ship6D2.Invoke("Ship6DGo", 111f);

		Ship3B2.Invoke("Ship3BGo", 112f);
		Ship7B2.Invoke("Ship7BGo", 112f);

		Ship1A2.Invoke("Ship1AGo", 118f);
		Ship3A2.Invoke("Ship3AGo", 118f);

		Ship5A2.Invoke("Ship5AGo", 118f);
		Ship7A2.Invoke("Ship7AGo", 118f);

		Ship2E2.Invoke("Ship2EGo", 120f);
		Ship4E2.Invoke("Ship4EGo", 120f);

		Ship6E2.Invoke("Ship6EGo", 120f);
		Ship8E2.Invoke("Ship8EGo", 120f);
	}
	
	
	/// <summary>
	/// Plays the 3, 2, 1 and Smash clips together and schedules Fly for 2.5 s later.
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
		// The music plays only if the Music preference equals 1; a key never set reads as 0.
		if(PlayerPrefs.GetInt("Music") == 1)
			audio.Play();
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");

	}
	
	/// <summary>
	/// Applies settings and animator state every frame, then checks for the win and handles the
	/// final tap.
	/// </summary>
	void Update ()
	{
		// Any value other than 0 unmutes both sources, and the check repeats every frame, so a
		// settings change takes effect right away.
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



			

		// Victory comes from PlayerPrefs, while Stars and TouchEnabled come from fields that
		// LevelEnd and Touch change later.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

			animStar1.SetInteger("Stars", Stars);
			animStar2.SetInteger("Stars", Stars);
			animStar3.SetInteger("Stars", Stars);
		
		animTap.SetBool("TouchEnabled", TouchEnabled);

		
		// Victory is set to 1 inside the block, which keeps the condition false afterwards, so
		// LevelEnd is scheduled only once. The pause button stops taking clicks from here on.
		if(PlayerPrefs.GetInt("ShipNum") < 1 && Head.Health > 0 && PlayerPrefs.GetInt("Victory") == 0)
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0f);
		}
		
		if(Input.GetMouseButtonDown(0))
		{	
			// A tap counts only after both the win and a Touch call; any other click does nothing.
			if(PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
			{
				TouchEnabled = false;
				// Clears any Touch invokes still pending from LevelEnd, so TouchEnabled cannot
				// turn true again and let a second tap add to WinCount.
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				
				// Adds to GridCount only when the grid is hidden, using the renderer state set
				// earlier in this frame.
				if(Grid.renderer.enabled == false)
				{
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);

				}
				
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				// Scene 4 loads a quarter second later, after the fade-out and load-out clips have
				// started.
				Invoke("LevelMenu", 0.25f);
			}

		}
	}

	/// <summary>
	/// Always schedules Touch at 6.5 s; lower grades add one at 6 s or 5.5 s, and the earliest sets
	/// TouchEnabled. The checks run in order, so 3 stars means health above 65, 2 means above 30 up
	/// to 65, and 1 means above 0 up to 30. For example, Health 66 gives 3, 65 gives 2, and 31
	/// gives 2.
	/// </summary>
	void LevelEnd()
	{
		Invoke("Touch", 6.5f);
		if(Head.Health > 65)
		{
			Stars = 3;
			// A 3-star result always writes 3 and also sets the 3Stars51 flag to 1.
			PlayerPrefs.SetInt("Stars51", 3);

			PlayerPrefs.SetInt("3Stars51", 1);
		}
		else if(Head.Health > 30 && Head.Health < 70)
		{
			Stars = 2;
			Invoke("Touch", 6f);
			
			// Keeps the best result: the stored value is raised, never lowered.
			if(PlayerPrefs.GetInt("Stars51") < 2)
				PlayerPrefs.SetInt("Stars51", 2);
		}
		else if(Head.Health > 0 && Head.Health < 35)
		{
			Stars = 1;
			Invoke("Touch", 5.5f);
			
			if(PlayerPrefs.GetInt("Stars51") < 1)
				PlayerPrefs.SetInt("Stars51", 1);
		}

	}

	/// <summary>
	/// Plays the rumble only when the Sound preference is 1; it is still silent if Update has muted
	/// it.
	/// </summary>
	void Rumbling()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			Rumble.Play();
		}
	}
	
	/// <summary>
	/// Sets timeScale to 0, which stops the scheduled launches and other invokes, and blocks the
	/// pause button until Resume.
	/// </summary>
	void MMlogo()
	{
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;
	}
	
	/// <summary>
	/// Freezes like MMlogo and also records ShipEseen as 1.
	/// </summary>
	void SLogoE()
	{
		Pause.btnPause.collider2D.enabled = false;
		PlayerPrefs.SetInt("ShipEseen", 1);
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// Sets time back to normal and always re-enables the pause button.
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
	/// The destination is build index 4, so it depends on the order of the scenes in the build
	/// list.
	/// </summary>
	void LevelMenu()
	{
		Application.LoadLevel(4);
	}
}
