/*
 * Turns touch swipes, or the Space key, into strikes by eight animated arms, with the swipe's
 * direction choosing which arm moves. Every frame, Update reads the costume and victory settings
 * from PlayerPrefs, tints and speeds up the arms, sorts each moving touch into a direction, and
 * then pushes the Arm flags and the Eyes value into the animators. A strike clears TouchEnabled
 * and that arm's enabled flag, then schedules three calls: ArmNUp raises the arm's sorting order,
 * ArmHit plays the sound, and ArmNEnd lowers the flag, restores the order and re-enables the arm.
 * TouchEnabled becomes true again only when some touch ends.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
	
	public Head HeadScript;
	
	/// <summary>
	/// fp is set when a touch begins and lp while it moves or ends; both are screen positions in
	/// pixels.
	/// </summary>
	private Vector2 fp; 		// first finger position
	private Vector2 lp; 		// last finger position
	/// <summary>
	/// Angle of the last swipe in degrees, from Atan2(dx, dy): 0 is straight up, 90 is right, -90
	/// is left and ±180 is down.
	/// </summary>
	private float angle;		// angle
	private float swipeDistanceX;
	private float swipeDistanceY;
	
	/// <summary>
	/// The animators and objects pair up by index: anim1 drives A1, and so on up to anim8 with A8.
	/// </summary>
	public Animator anim1;																		
	public Animator anim2;																		
	public Animator anim3;																		
	public Animator anim4;																		
	public Animator anim5;																		
	public Animator anim6;																		
	public Animator anim7;																		
	public Animator anim8;																		
	public GameObject A1;																		
	public GameObject A2;																		
	public GameObject A3;																		
	public GameObject A4;																		
	public GameObject A5;																		
	public GameObject A6;																		
	public GameObject A7;																		
	public GameObject A8;																		
	
	/// <summary>
	/// Cleared when a strike starts or victory is read, and set again whenever any touch ends.
	/// </summary>
	public bool TouchEnabled;																	// Возможность нажатий
	/// <summary>
	/// Each is cleared when its arm fires and set back only by that arm's ArmNEnd, so an arm cannot
	/// fire again until its strike has finished.
	/// </summary>
	public bool Arm1Enabled;																	// Возможность удара рукой 1...
	public bool Arm2Enabled;
	public bool Arm3Enabled;
	public bool Arm4Enabled;
	public bool Arm5Enabled;
	public bool Arm6Enabled;
	public bool Arm7Enabled;
	public bool Arm8Enabled;
	/// <summary>
	/// Mirrored into each animator's bool at the end of Update; a swipe, Space or ArmNV sets it
	/// true, and only ArmNEnd sets it false.
	/// </summary>
	public bool Arm1;																			
	public bool Arm2;
	public bool Arm3;
	public bool Arm4;
	public bool Arm5;
	public bool Arm6;
	public bool Arm7;
	public bool Arm8;

	public Animator animEyes;
	/// <summary>
	/// 0 when no arm is striking, otherwise the index 1 to 8 of the arm that fired most recently.
	/// </summary>
	public int Eyes;

	public GameObject Spikes;
	
	
	/// <summary>
	/// One-shot guard, set true in Start, so the repeating victory sound is started only once.
	/// </summary>
	public bool Win;																			// Победа


	Rect rectSW = new Rect(0, 0, 1240 / 2, 700 / 2);
	Rect rectNW = new Rect(0, 350, 1240 / 2, 700 / 2);
	Rect rectSE = new Rect(620, 0, 1240 / 2, 700 / 2);
	Rect rectNE = new Rect(620, 350, 1240 / 2, 700 / 2);
	
	void Start()
	{
		TouchEnabled = true;
		// Four Audio calls one second apart; each plays only if the tutorial flag is not 1 and
		// sound is on.
		Invoke("Audio", 0.4f);
		Invoke("Audio", 1.4f);
		Invoke("Audio", 2.4f);
		Invoke("Audio", 3.4f);
		Arm1Enabled = true;
		Arm2Enabled = true;
		Arm3Enabled = true;
		Arm4Enabled = true;
		Arm5Enabled = true;
		Arm6Enabled = true;
		Arm7Enabled = true;
		Arm8Enabled = true;
		Win = true;
		
	}

	

	void Update() {
		
		// Read every frame, so a costume change in PlayerPrefs applies right away.
		if (PlayerPrefs.GetString("Costume") == "Demon")
		{
			// The faster animator speed goes together with the shorter Demon delays used when
			// scheduling Up, Hit and End below.
			anim1.speed = 1.2f;
			anim2.speed = 1.2f;
			anim3.speed = 1.2f;
			anim4.speed = 1.2f;
			anim5.speed = 1.2f;
			anim6.speed = 1.2f;
			anim7.speed = 1.2f;
			anim8.speed = 1.2f;
			A1.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
			A2.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
			A3.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
			A4.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
			A5.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
			A6.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
			A7.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
			A8.renderer.material.color = new Color(0.9f, 0f, 0f);	    			
		}

		if (PlayerPrefs.GetString("Costume") == "Angel")
		{
			A1.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
			A2.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
			A3.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
			A4.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
			A5.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
			A6.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
			A7.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
			A8.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);	    			
		}


		// While Victory stays 1, this branch runs every frame, queuing the eight ArmNV calls again
		// each time; each call sets its flag true one second later.
		if(PlayerPrefs.GetInt("Victory") == 1)
		{
			TouchEnabled = false;
			
			
			Invoke("Arm1V", 1f);
			Invoke("Arm2V", 1f);
			Invoke("Arm3V", 1f);
			Invoke("Arm4V", 1f);
			Invoke("Arm5V", 1f);
			Invoke("Arm6V", 1f);
			Invoke("Arm7V", 1f);
			Invoke("Arm8V", 1f);
			
			
			
			
			// Win makes sure InvokeRepeating starts once, playing Audio every 0.8 s after a 1.5 s
			// delay.
			if (Win == true)
			{		
				Win = false;	
				InvokeRepeating("Audio", 1.5f, 0.8f);		
				
			}
			
			
			
		}

	    // Space sets all eight flags but schedules no ArmNEnd calls, so the flags stay true until
	    // a swipe on each arm reaches its End.
	    if (Input.GetKey(KeyCode.Space) && HeadScript.Health > 0 && TouchEnabled == true)									// если нажат пробел
	        {
	        	  Arm1 = true;
				  Arm2 = true;
				  Arm3 = true;
				  Arm4 = true;
				  Arm5 = true;
				  Arm6 = true;
				  Arm7 = true;
				  Arm8 = true;
			}
		foreach (Touch touch in Input.touches) 												// Перебираются касания всех пальцев
		{

			// The phase checks are separate ifs, so each touch is handled by whichever of them
			// matches its phase this frame.
			if (touch.phase == TouchPhase.Began)											// если палец касается экрана в первый раз
			{
				fp = touch.position;														// сохраняются его координаты
			}
			
			if (touch.phase == TouchPhase.Ended) 											// если палец убран с экрана
			{
				lp = touch.position;														// сохраняются его координаты
				
				TouchEnabled = true;													    // возможность нажатия включена
			}
			
			
			

			if (touch.phase == TouchPhase.Moved)										// если палец перемещается по экрану
			{
				
				lp = touch.position;													// сохраняются его координаты
				
				// Absolute pixel distances, used as a 50-pixel threshold so short jitters do not
				// count as swipes.
				swipeDistanceX = Mathf.Abs(lp.x - fp.x);
				swipeDistanceY = Mathf.Abs(lp.y - fp.y);


				// Example: fp (100,100) and lp (40,30) give dx -60, dy -70, so Atan2 is about
				// -139.4 degrees, which picks arm 1 because |dy| = 70 > 50.
				angle = Mathf.Atan2(lp.x - fp.x, lp.y - fp.y) * Mathf.Rad2Deg;			// определяется угол перемещения
				
				if (TouchEnabled == true && HeadScript.Health > 0)
				{

					// The ranges are tried in order and some overlap, such as -140 to -130 for
					// arms 1 and 2, so the first branch that matches wins. Mostly vertical swipes
					// (arms 1, 4, 5, 8) test the Y distance and mostly horizontal ones (2, 3, 6,
					// 7) test the X distance.
					if (angle > -180 && angle < -130 && swipeDistanceY > 50f)
					{
						
						if (Arm1Enabled == true)
						{					
							
							Arm1Enabled = false;										// возможность нажатия выключена
							TouchEnabled = false;										// возможность нажатия выключена

							Arm1 = true;												// первая рука уезжает за стену


							Eyes = 1;

							// Demon timings are 0.264/0.4/0.6 s and the others 0.333/0.5/0.75 s,
							// so Up comes first, then the hit sound, then End.
							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm1Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm1End", 0.6f);
							}
							else
							{
								Invoke("Arm1Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm1End", 0.75f);
							}

						}

					}
				else if (angle > -140 && angle < -90 && swipeDistanceX > 50f)
					{
						
						// Arm 2 covers swipes from -140 to -90 degrees, down-left to left, and
						// needs more than 50 pixels of horizontal travel.
						if (Arm2Enabled == true)
						{					
							
							Arm2Enabled = false;
							TouchEnabled = false;										// возможность нажатия выключена
							
							Arm2 = true;												// вторая рука уезжает за стену
							

							Eyes = 2;
							

							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm2Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm2End", 0.6f);
							}
							else
							{
								Invoke("Arm2Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm2End", 0.75f);
							}
							
						}
					}
				else if (angle > -90 && angle < -40 && swipeDistanceX > 50f)
					{
						
						// Arm 3 covers -90 to -40 degrees, left to up-left.
						if (Arm3Enabled == true)
						{					
							
							Arm3Enabled = false;
							TouchEnabled = false;										// возможность нажатия выключена
							
							Arm3 = true;												// третья рука уезжает за стену

							Eyes = 3;
							
							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm3Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm3End", 0.6f);
							}
							else
							{
								Invoke("Arm3Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm3End", 0.75f);
							}
							
						}
					}
				else if (angle > -50 && angle < 0 && swipeDistanceY > 50f)
					{
						
						// Arm 4 covers -50 to 0 degrees; its overlap with arm 3 below -40 goes to
						// arm 3.
						if (Arm4Enabled == true)
						{					
							
							Arm4Enabled = false;
							TouchEnabled = false;										// возможность нажатия выключена
							
							Arm4 = true;
							
							
							Eyes = 4;
							
							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm4Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm4End", 0.6f);
							}
							else
							{
								Invoke("Arm4Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm4End", 0.75f);
							}
							
						}
					}
				else if (angle > 130 && angle < 180 && swipeDistanceY > 50f)
					{
						
						// Arm 5 mirrors arm 1 on the right side, 130 to 180 degrees.
						if (Arm5Enabled == true)
						{					
							
							Arm5Enabled = false;
							TouchEnabled = false;										// возможность нажатия выключена
							
							Arm5 = true;
							
							
							Eyes = 5;
							
							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm5Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm5End", 0.6f);
							}
							else
							{
								Invoke("Arm5Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm5End", 0.75f);
							}
							
						}
						
					}
				else if (angle > 90 && angle < 140 && swipeDistanceX > 50f)
					{
						
						// Arm 6 mirrors arm 2, from 90 to 140 degrees.
						if (Arm6Enabled == true)
						{					
							
							Arm6Enabled = false;
							TouchEnabled = false;										// возможность нажатия выключена
							
							Arm6 = true;
							
							
							Eyes = 6;
							
							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm6Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm6End", 0.6f);
							}
							else
							{
								Invoke("Arm6Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm6End", 0.75f);
							}
							
						}
						
						
					}
				else if (angle > 40 && angle < 90 && swipeDistanceX > 50f)
					{
						
						// Arm 7 mirrors arm 3, from 40 to 90 degrees.
						if (Arm7Enabled == true)
						{					
							
							Arm7Enabled = false;
							TouchEnabled = false;										// возможность нажатия выключена
							
							Arm7 = true;

							Eyes = 7;
							
							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm7Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm7End", 0.6f);
							}
							else
							{
								Invoke("Arm7Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm7End", 0.75f);
							}
							
						}
					}
				else if (angle > 0 && angle < 50 && swipeDistanceY > 50f   && Arm8Enabled == true)
					{
						
							// Arm 8 mirrors arm 4, from 0 to 50 degrees; its enabled check sits in
							// the else-if itself.
							Arm8Enabled = false;
							TouchEnabled = false;										// возможность нажатия выключена
							
							Arm8 = true;
							
							
							Eyes = 8;
							
							if (PlayerPrefs.GetString("Costume") == "Demon")
							{
								Invoke("Arm8Up", 0.264f);
								Invoke("ArmHit", 0.4f);
								Invoke("Arm8End", 0.6f);
							}
							else
							{
								Invoke("Arm8Up", 0.333f);
								Invoke("ArmHit", 0.5f);
								Invoke("Arm8End", 0.75f);
							}
						
					}
			}
		}
			
			
		}
	



		// Runs after input handling every frame, so animators always receive this frame's flags
		// and eye state.
		animEyes.SetInteger("Eyes", Eyes);

		anim1.SetBool("Arm1", Arm1);													// переключение основных переменных аниматора
		anim2.SetBool("Arm2", Arm2);
		anim3.SetBool("Arm3", Arm3);
		anim4.SetBool("Arm4", Arm4);
		anim5.SetBool("Arm5", Arm5);
		anim6.SetBool("Arm6", Arm6);
		anim7.SetBool("Arm7", Arm7);
		anim8.SetBool("Arm8", Arm8);
	}




	/// <summary>
	/// The victory handlers only raise a flag; nothing here schedules an End, so the arms stay in
	/// their struck state.
	/// </summary>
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
	/// Shares the component's single AudioSource with ArmHit.
	/// </summary>
	void Audio()
	{
		if (PlayerPrefs.GetInt("Tutorial") != 1 && PlayerPrefs.GetInt("Sound") == 1)
		{
			audio.Play();
		}
	}
	




	/// <summary>
	/// Raises the arm's draw order partway through the strike; ArmNEnd sets its resting order
	/// again.
	/// </summary>
	void Arm1Up() {
		A1.renderer.sortingOrder = 21;								

	}
	void Arm2Up() {
		A2.renderer.sortingOrder = 16;								

	}
	void Arm3Up() {
		A3.renderer.sortingOrder = 9;								

	}
	void Arm4Up() {
		A4.renderer.sortingOrder = 6;								

	}
	void Arm5Up() {
		A5.renderer.sortingOrder = 21;								

	}
	void Arm6Up() {
		A6.renderer.sortingOrder = 16;								

	}
	void Arm7Up() {
		A7.renderer.sortingOrder = 9;								

	}
	void Arm8Up() {
		A8.renderer.sortingOrder = 6;								

	}
	/// <summary>
	/// Unlike Audio, this ignores the Tutorial setting and checks only Sound.
	/// </summary>
	void ArmHit() {
		if (PlayerPrefs.GetInt("Sound") == 1)
		{
			audio.Play();
		}

	}



	/// <summary>
	/// Arm 1 goes from 21 during the strike back to 18.
	/// </summary>
	void Arm1End() {
		
		Arm1 = false;																	
		A1.renderer.sortingOrder = 18;								

		Arm1Enabled = true;															
		


		// Eyes is cleared only if it still belongs to this arm, so a later strike by another arm
		// keeps its eye state.
		if (Eyes == 1)
		{
			Eyes = 0;
		}
	}

	
	/// <summary>
	/// Arm 2 returns from 16 to 14 and clears Eyes only if it is still 2.
	/// </summary>
	void Arm2End() {
		
		Arm2 = false;																	
		A2.renderer.sortingOrder = 14;								

		
		Arm2Enabled = true;															

		


		if (Eyes == 2)
		{
			Eyes = 0;
		}
		
	}

	
	/// <summary>
	/// Arm 3 uses 9 both while striking and at rest.
	/// </summary>
	void Arm3End() {
		
		Arm3 = false;																	
		A3.renderer.sortingOrder = 9;								

		
		Arm3Enabled = true;															
		
		


		if (Eyes == 3)
		{
			Eyes = 0;
		}
		
	}

	
	/// <summary>
	/// Arm 4 uses 6 both while striking and at rest.
	/// </summary>
	void Arm4End() {
		
		Arm4 = false;																	
		A4.renderer.sortingOrder = 6;								

		
		Arm4Enabled = true;															
		


		if (Eyes == 4)
		{
			Eyes = 0;
		}
		
	}

	
	/// <summary>
	/// Arm 5 returns from 21 to 18, like arm 1.
	/// </summary>
	void Arm5End() {
		
		Arm5 = false;																	
		A5.renderer.sortingOrder = 18;								
		
		Arm5Enabled = true;															
		


		if (Eyes == 5)
		{
			Eyes = 0;
		}
		
	}

	
	/// <summary>
	/// Arm 6 returns from 16 to 14, like arm 2.
	/// </summary>
	void Arm6End() {
		
		Arm6 = false;																	
		A6.renderer.sortingOrder = 14;								
		
		Arm6Enabled = true;															
		


		if (Eyes == 6)
		{
			Eyes = 0;
		}
		
	}

	
	/// <summary>
	/// Arm 7 keeps 9, like arm 3.
	/// </summary>
	void Arm7End() {
		
		Arm7 = false;																	
		A7.renderer.sortingOrder = 9;								
		
		Arm7Enabled = true;															
		


		if (Eyes == 7)
		{
			Eyes = 0;
		}
		
	}

	
	/// <summary>
	/// Arm 8 keeps 6, like arm 4, and clears Eyes only if it is still 8.
	/// </summary>
	void Arm8End() {
		
		Arm8 = false;																	
		A8.renderer.sortingOrder = 6;								
		
		Arm8Enabled = true;															
		


		if (Eyes == 8)
		{
			Eyes = 0;
		}
		
	}


}
