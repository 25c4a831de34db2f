/*
 * Turns touch swipes into strikes by eight arms, chosen by swipe direction, and drives their
 * animators, the eye animation and the sounds. Update classifies each moving touch, starts at most
 * one arm per touch, and uses Invoke to schedule that arm's raise, hit sound and end. The costume
 * stored in PlayerPrefs sets arm colour, animation speed and timing, and whether strikes wear the
 * arm down. An arm that strikes six times is tangled and refuses to strike until it is swiped once
 * more, which clears it. Once PlayerPrefs Victory is 1, touch is shut off and every arm is raised.
 */
using UnityEngine;

public class SwipeScum : MonoBehaviour
{
	
	public Head HeadScript;
	
	Vector2 fp;
	Vector2 lp;
	float angle;
	float swipeDistanceX;
	float swipeDistanceY;
	
	public Animator anim1;
	public Animator anim2;
	public Animator anim3;
	public Animator anim4;
	public Animator anim5;
	public Animator anim6;
	public Animator anim7;
	public Animator anim8;
	
	public GameObject A1, A2, A3, A4, A5, A6, A7, A8;
	
	Rect rectSW = new Rect (0, 0, 620, 350);
	Rect rectNW = new Rect (0, 350, 620, 350);
	Rect rectSE = new Rect (620, 0, 620, 350);
	Rect rectNE = new Rect (620, 350, 620, 350);
	
	/// <summary>
	/// TouchEnabled allows one arm per touch: a strike clears it, and only Start or a touch's Ended
	/// phase sets it again.
	/// </summary>
	public bool TouchEnabled;
	public bool Arm1Enabled, Arm2Enabled, Arm3Enabled, Arm4Enabled, Arm5Enabled, Arm6Enabled, Arm7Enabled, Arm8Enabled;
	
	public bool Arm1, Arm2, Arm3, Arm4, Arm5, Arm6, Arm7, Arm8;
	/// <summary>
	/// Scum counts strikes per arm: at 0 to 5 the arm can strike, and at 6 it is blocked until the
	/// next swipe on that arm resets it.
	/// </summary>
	public int Scum1, Scum2, Scum3, Scum4, Scum5, Scum6, Scum7, Scum8;
	
	public Animator animEyes;
	public int Eyes;
	
	public bool Win;
	
	public AudioSource Tangled;
	/// <summary>
	/// TangleN marks that the tangled sound has been scheduled for arm N, so Update does not
	/// schedule it again every frame.
	/// </summary>
	public bool Tangle1,Tangle2,Tangle3,Tangle4,Tangle5,Tangle6,Tangle7,Tangle8;
	
	// Use this for initialization
	void Start ()
	{
		// Index 1 must exist; Audio and ArmHit play through the audio shortcut instead.
		AudioSource[] audioSources = GetComponents<AudioSource>();
		Tangled = audioSources[1];
		Tangle1 = false;
		Tangle2 = false;
		Tangle3 = false;
		Tangle4 = false;
		Tangle5 = false;
		Tangle6 = false;
		Tangle7 = false;
		Tangle8 = false;
		
		TouchEnabled = true;
		// Four Audio plays, one second apart, starting 0.4 s after load.
		Invoke ("Audio", 0.4f);
		Invoke ("Audio", 1.4f);
		Invoke ("Audio", 2.4f);
		Invoke ("Audio", 3.4f);
		Arm1Enabled = true;
		Arm2Enabled = true;
		Arm3Enabled = true;
		Arm4Enabled = true;
		Arm5Enabled = true;
		Arm6Enabled = true;
		Arm7Enabled = true;
		Arm8Enabled = true;
		Scum1 = 0;
		Scum2 = 0;
		Scum3 = 0;
		Scum4 = 0;
		Scum5 = 0;
		Scum6 = 0;
		Scum7 = 0;
		Scum8 = 0;
		Win = true;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (PlayerPrefs.GetString("Costume")=="Demon")
		{
			// Demon arm animations run at 1.2 speed, and the Demon strike delays below are the
			// normal ones times 0.8 (0.75 s becomes 0.6 s).
			anim1.speed = 1.2f;
			anim2.speed = 1.2f;
			anim3.speed = 1.2f;
			anim4.speed = 1.2f;
			anim5.speed = 1.2f;
			anim6.speed = 1.2f;
			anim7.speed = 1.2f;
			anim8.speed = 1.2f;
			// Colours are rewritten every frame while the costume holds: dark red (0.9, 0, 0) for
			// Demon, and white at 0.8 alpha for Angel.
			A1.renderer.material.color = new Color(1-0.1f,0,0);
			A2.renderer.material.color = new Color(1-0.1f,0,0);
			A3.renderer.material.color = new Color(1-0.1f,0,0);
			A4.renderer.material.color = new Color(1-0.1f,0,0);
			A5.renderer.material.color = new Color(1-0.1f,0,0);
			A6.renderer.material.color = new Color(1-0.1f,0,0);
			A7.renderer.material.color = new Color(1-0.1f,0,0);
			A8.renderer.material.color = new Color(1-0.1f,0,0);
		}
		
		if (PlayerPrefs.GetString("Costume")=="Angel")
		{
			A1.renderer.material.color = new Color(1,1,1,0.8f);
			A2.renderer.material.color = new Color(1,1,1,0.8f);
			A3.renderer.material.color = new Color(1,1,1,0.8f);
			A4.renderer.material.color = new Color(1,1,1,0.8f);
			A5.renderer.material.color = new Color(1,1,1,0.8f);
			A6.renderer.material.color = new Color(1,1,1,0.8f);
			A7.renderer.material.color = new Color(1,1,1,0.8f);
			A8.renderer.material.color = new Color(1,1,1,0.8f);
		}
	
		// This block runs every frame while Victory is 1, so the ArmNV calls are scheduled again
		// each frame; Win lets the repeating Audio start only once.
		if (PlayerPrefs.GetInt("Victory")==1)
		{
			TouchEnabled = false;
			Scum1 = 0;
			Scum2 = 0;
			Scum3 = 0;
			Scum4 = 0;
			Scum5 = 0;
			Scum6 = 0;
			Scum7 = 0;
			Scum8 = 0;
			Invoke ("Arm1V", 1);
			Invoke ("Arm2V", 1);
			Invoke ("Arm3V", 1);
			Invoke ("Arm4V", 1);
			Invoke ("Arm5V", 1);
			Invoke ("Arm6V", 1);
			Invoke ("Arm7V", 1);
			Invoke ("Arm8V", 1);
			if (Win)
			{
				Win = false;
				InvokeRepeating("Audio", 1.5f, 0.8f);
			}
		}
		
		
		//Cheat
		if (Input.GetKey (KeyCode.Alpha9) && HeadScript.Health > 0)
		{
			// Holding key 9 while the head has health sets every arm flag, but no ArmNEnd is
			// scheduled, so each flag stays set until that arm's end call runs after a swipe.
			Arm1 = true;
			Arm2 = true;
			Arm3 = true;
			Arm4 = true;
			Arm5 = true;
			Arm6 = true;
			Arm7 = true;
			Arm8 = true;
		}
		
		//Multitouch feature
		//foreach -> for every touch do....
		foreach (Touch touch in Input.touches)
		{
			// fp and lp are single fields shared by every touch, so the latest Began sets the
			// start point that all moves are measured from.
			if (touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended)
			{
				lp = touch.position;
				TouchEnabled = true;
			}	
			
			if (touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
				swipeDistanceX = Mathf.Abs (lp.x - fp.x);
				swipeDistanceY = Mathf.Abs (lp.y - fp.y);
				// Atan2(dx, dy) measures from straight up, clockwise positive: 0 is up, 90 is
				// right, -90 is left and ±180 is down. A swipe from (100,100) to (40,40) gives dx
				// = -60, dy = -60, an angle of -135 and a Y distance of 60, so arm 1 strikes. The
				// sector bounds are exclusive, so an angle of exactly 0, ±90 or 180 matches no
				// arm.
				angle = Mathf.Atan2(lp.x - fp.x, lp.y - fp.y) * Mathf.Rad2Deg;
				
				if (TouchEnabled && HeadScript.Health > 0)
				{
					// Neighbouring sectors overlap by 10 degrees (for example -140 to -130 for
					// arms 1 and 2). The else-if order gives an overlap to the earlier test when
					// its distance check passes, otherwise to the later one. Up and down sectors
					// check the Y distance, and side sectors check the X distance.
					if (angle > -180 && angle < -130 && swipeDistanceY > 50)
					{
						if (Arm1Enabled && Scum1 < 6)
						{
							Arm1Enabled = false;
							TouchEnabled = false;
							Arm1 = true;
							Eyes = 1;
							// Angel and Demon strikes leave the Scum count unchanged, so those
							// costumes never tangle.
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum1 += 1;
							}
							
							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								Invoke ("Arm1Up", 0.264f);
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm1End", 0.6f);
							}
							else
							{
								Invoke ("Arm1Up", 0.333f);
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm1End", 0.75f);
							}
						}
						
						// A strike here has just cleared Arm1Enabled, so the swipe that raises
						// Scum1 to 6 cannot also reset it; only a later swipe on a tangled, idle
						// arm schedules Scumed1.
						if (Arm1Enabled && Scum1 > 5)
						{
							Invoke ("Scumed1", 0.1f);
						}
					}
					
					else if (angle > -140 && angle < -90 && swipeDistanceX > 50)
					{
						
						if (Arm2Enabled && Scum2 < 6)
						{
							Arm2Enabled = false;
							TouchEnabled = false;
							Arm2 = true;
							Eyes = 2;
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum2 += 1;
							}
							
							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								Invoke ("Arm2Up", 0.264f);
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm2End", 0.6f);
							}
							else
							{
								Invoke ("Arm2Up", 0.333f);
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm2End", 0.75f);
							}
						}
						
						if (Arm2Enabled && Scum2 > 5)
						{
							Invoke ("Scumed2", 0.1f);
						}
					}
					
					else if (angle > -90 && angle < -40 && swipeDistanceX > 50)
					{
						if (Arm3Enabled && Scum3 < 6)
						{
							Arm3Enabled = false;
							TouchEnabled = false;
							Arm3 = true;
							Eyes = 3;
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum3 += 1;
							}
							
							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								// Arm 3 gets no Arm3Up call, so its draw order stays 9 throughout.
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm3End", 0.6f);
							}
							else
							{
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm3End", 0.75f);
							}
						}
						
						if (Arm3Enabled && Scum3 > 5)
						{
							Invoke ("Scumed3", 0.1f);
						}
					}
					
					else if (angle > -50 && angle < 0 && swipeDistanceY > 50)
					{
						if (Arm4Enabled && Scum4 < 6)
						{
							Arm4Enabled = false;
							TouchEnabled = false;
							Arm4 = true;
							Eyes = 4;
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum4 += 1;
							}
							
							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								Invoke ("Arm4Up", 0.264f);
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm4End", 0.6f);
							}
							else
							{
								Invoke ("Arm4Up", 0.333f);
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm4End", 0.75f);
							}
						}
						
						if (Arm4Enabled && Scum4 > 5)
						{
							Invoke ("Scumed4", 0.1f);
						}
					}
					
					else if (angle > 130 && angle < 180 && swipeDistanceY > 50)
					{
						if (Arm5Enabled && Scum5 < 6)
						{
							Arm5Enabled = false;
							TouchEnabled = false;
							Arm5 = true;
							Eyes = 5;
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum5 += 1;
							}

							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								Invoke ("Arm5Up", 0.264f);
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm5End", 0.6f);
							}
							else
							{
								Invoke ("Arm5Up", 0.333f);
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm5End", 0.75f);
							}
						}
						
						if (Arm5Enabled && Scum5 > 5)
						{
							Invoke ("Scumed5", 0.1f);
						}
					}
					
					else if (angle > 90 && angle < 140 && swipeDistanceX > 50)
					{
						if (Arm6Enabled && Scum6 < 6)
						{
							Arm6Enabled = false;
							TouchEnabled = false;
							Arm6 = true;
							Eyes = 6;
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum6 += 1;
							}
							
							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								Invoke ("Arm6Up", 0.264f);
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm6End", 0.6f);
							}
							else
							{
								Invoke ("Arm6Up", 0.333f);
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm6End", 0.75f);
							}
						}
						
						if (Arm6Enabled && Scum6 > 5)
						{
							Invoke ("Scumed6", 0.1f);
						}
					}
					
					else if (angle > 40 && angle < 90 && swipeDistanceX > 50)
					{
						if (Arm7Enabled && Scum7 < 6)
						{
							Arm7Enabled = false;
							TouchEnabled = false;
							Arm7 = true;
							Eyes = 7;
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum7 += 1;
							}
							
							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								Invoke ("Arm7Up", 0.264f);
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm7End", 0.6f);
							}
							else
							{
								Invoke ("Arm7Up", 0.333f);
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm7End", 0.75f);
							}
						}
						
						if (Arm7Enabled && Scum7 > 5)
						{
							Invoke ("Scumed7", 0.1f);
						}
					}
					
					else if (angle > 0 && angle < 50 && swipeDistanceY > 50)
					{
						if (Arm8Enabled && Scum8 < 6)
						{
							Arm8Enabled = false;
							TouchEnabled = false;
							Arm8 = true;
							Eyes = 8;
							if (PlayerPrefs.GetString("Costume")!="Angel" && PlayerPrefs.GetString("Costume")!="Demon")
							{
								Scum8 += 1;
							}
							
							if (PlayerPrefs.GetString("Costume")=="Demon")
							{
								Invoke ("Arm8Up", 0.264f);
								Invoke ("ArmHit", 0.4f);
								Invoke ("Arm8End", 0.6f);
							}
							else
							{
								Invoke ("Arm8Up", 0.333f);
								Invoke ("ArmHit", 0.5f);
								Invoke ("Arm8End", 0.75f);
							}
						}
						
						if (Arm8Enabled && Scum8 > 5)
						{
							Invoke ("Scumed8", 0.1f);
						}
					}
				}
			}
		}
		
		
		
		//Scuming
		if (Scum1>5 && !Tangle1){
		// Checked every frame. The TangleN flag stops the tangled sound from being queued again,
		// and ScumedN clears it so the next tangle sounds anew.
		Invoke ("Tangled1", 0);
		}
		if (Scum2>5 && !Tangle2){
		Invoke ("Tangled2", 0);
		}
		if (Scum3>5 && !Tangle3){
		Invoke ("Tangled3", 0);
		}
		if (Scum4>5 && !Tangle4){
		Invoke ("Tangled4", 0);
		}
		if (Scum5>5 && !Tangle5){
		Invoke ("Tangled5", 0);
		}
		if (Scum6>5 && !Tangle6){
		Invoke ("Tangled6", 0);
		}
		if (Scum7>5 && !Tangle7){
		Invoke ("Tangled7", 0);
		}
		if (Scum8>5 && !Tangle8){
		Invoke ("Tangled8", 0);
		}
		
		// Parameters are pushed after all input handling, so the animators see this frame's flags
		// and counts.
		animEyes.SetInteger("Eyes", Eyes);
		
		anim1.SetBool("Arm1", Arm1);
		anim2.SetBool("Arm2", Arm2);
		anim3.SetBool("Arm3", Arm3);
		anim4.SetBool("Arm4", Arm4);
		anim5.SetBool("Arm5", Arm5);
		anim6.SetBool("Arm6", Arm6);
		anim7.SetBool("Arm7", Arm7);
		anim8.SetBool("Arm8", Arm8);
		
		anim1.SetInteger("Scum1", Scum1);
		anim2.SetInteger("Scum2", Scum2);
		anim3.SetInteger("Scum3", Scum3);
		anim4.SetInteger("Scum4", Scum4);
		anim5.SetInteger("Scum5", Scum5);
		anim6.SetInteger("Scum6", Scum6);
		anim7.SetInteger("Scum7", Scum7);
		
		anim8.SetInteger("Scum8", Scum8);
		
	}
	
	void Arm1V()
	{
		Arm1 = true;
	}
	
	void Arm2V()
	{
		Arm2 = true;
	}
	
	void Arm3V()
	{
		Arm3 = true;
	}
	
	void Arm4V()
	{
		Arm4 = true;
	}
	
	void Arm5V()
	{
		Arm5 = true;
	}
	
	void Arm6V()
	{
		Arm6 = true;
	}
	
	void Arm7V()
	{
		Arm7 = true;
	}
	
	void Arm8V()
	{
		Arm8 = true;
	}
	
	/// <summary>
	/// Plays the first AudioSource through the audio shortcut when the Sound preference is 1; both
	/// the start sequence and the victory loop use it.
	/// </summary>
	void Audio ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1)
		{
			audio.Play ();
		}
	}
	
	void Tangled1 ()
	{
		Tangle1 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void Tangled2 ()
	{
		Tangle2 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void Tangled3 ()
	{
		Tangle3 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void Tangled4 ()
	{
		Tangle4 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void Tangled5 ()
	{
		Tangle5 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void Tangled6 ()
	{
		Tangle6 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void Tangled7 ()
	{
		Tangle7 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void Tangled8 ()
	{
		Tangle8 = true;
		Invoke ("TangledSound", 0.8f);
	}
	
	void TangledSound ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1)
		{
			Tangled.Play ();
		}
	}
	
	void Scumed1 ()
	{
		// Runs 0.1 s after a swipe on a tangled arm; zeroing the count lets the arm strike again,
		// and clearing Tangle1 re-arms the tangled sound.
		Scum1 = 0;
		Tangle1 = false;
	}
	void Scumed2 ()
	{
		Scum2 = 0;
		Tangle2 = false;
	}
	void Scumed3 ()
	{
		Scum3 = 0;
		Tangle3 = false;
	}
	void Scumed4 ()
	{
		Scum4 = 0;
		Tangle4 = false;
	}
	void Scumed5 ()
	{
		Scum5 = 0;
		Tangle5 = false;
	}
	void Scumed6 ()
	{
		Scum6 = 0;
		Tangle6 = false;
	}
	void Scumed7 ()
	{
		Scum7 = 0;
		Tangle7 = false;
	}
	void Scumed8 ()
	{
		Scum8 = 0;
		Tangle8 = false;
	}
	
	/// <summary>
	/// Lifts arm 1 to draw order 21 mid-strike, above the resting 18 that Arm1End sets. Arms 2, 5
	/// and 6 do the same (16/14, 21/18, 16/14), while arms 3, 4, 7 and 8 use the same value in
	/// both.
	/// </summary>
	void Arm1Up ()
	{
		A1.renderer.sortingOrder = 21;
	}	
	
	void Arm2Up ()
	{
		A2.renderer.sortingOrder = 16;
	}
	
	void Arm3Up ()
	{
		A3.renderer.sortingOrder = 9;
	}
		
	void Arm4Up ()
	{
		A4.renderer.sortingOrder = 6;
	}	
	
	void Arm5Up ()
	{
		A5.renderer.sortingOrder = 21;
	}
	
	void Arm6Up ()
	{
		A6.renderer.sortingOrder = 16;
	}	

	void Arm7Up ()
	{
		A7.renderer.sortingOrder = 9;
	}	
	
	void Arm8Up ()
	{
		A8.renderer.sortingOrder = 6;
	}	
	
	/// <summary>
	/// Played midway through each strike: 0.5 s in, or 0.4 s for Demon.
	/// </summary>
	void ArmHit ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1)
		{
			audio.Play ();
		}	
	}
	
	void Arm1End ()
	{
		Arm1 = false;
		A1.renderer.sortingOrder = 18;
		Arm1Enabled = true;
		// Eyes is reset only if no later arm has taken it, so ending arm 1 after arm 2 has started
		// leaves Eyes at 2.
		if (Eyes == 1)
		{
			Eyes = 0;
		}
	}
	
	void Arm2End ()
	{
		Arm2 = false;
		A2.renderer.sortingOrder = 14;
		Arm2Enabled = true;
		if (Eyes == 2)
		{
			Eyes = 0;
		}
	}
	
	void Arm3End ()
	{
		Arm3 = false;
		A3.renderer.sortingOrder = 9;
		Arm3Enabled = true;
		if (Eyes == 3)
		{
			Eyes = 0;
		}
	}
	
	void Arm4End ()
	{
		Arm4 = false;
		A4.renderer.sortingOrder = 6;
		Arm4Enabled = true;
		if (Eyes == 4)
		{
			Eyes = 0;
		}
	}
	
	void Arm5End ()
	{
		Arm5 = false;
		A5.renderer.sortingOrder = 18;
		Arm5Enabled = true;
		if (Eyes == 5)
		{
			Eyes = 0;
		}
	}
	
	void Arm6End ()
	{
		Arm6 = false;
		A6.renderer.sortingOrder = 14;
		Arm6Enabled = true;
		if (Eyes == 6)
		{
			Eyes = 0;
		}
	}
	
	void Arm7End ()
	{
		Arm7 = false;
		A7.renderer.sortingOrder = 9;
		Arm7Enabled = true;
		if (Eyes == 7)
		{
			Eyes = 0;
		}
	}
		
	/// <summary>
	/// Same steps as Arm1End for arm 8; re-enabling the arm here is what lets the next swipe in its
	/// sector strike.
	/// </summary>
	void Arm8End ()
	{
		Arm8 = false;
		A8.renderer.sortingOrder = 6;
		Arm8Enabled = true;
		if (Eyes == 8)
		{
			Eyes = 0;
		}
	}
}
