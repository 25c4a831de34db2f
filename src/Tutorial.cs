/*
 * Walks the player through numbered steps kept in TutorialCount, which Update sends to every
 * animator each frame so each step's visuals follow the number. A tap advances the count when
 * TouchEnabled is on, and TouchEnable reopens tapping a few seconds later. Steps 4 and 6 block
 * taps and end through play instead. Hitting all eight arrows via Swipe runs Continue1 to reach
 * step 5, and using up the ink runs Continue2 to reach step 7. The tap that reaches 10 marks the
 * tutorial complete and loads scene 5.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
	{
	public int TutorialCount;
	public Animator animTutorial;
	public Animator animMessage;
	public Animator animPointer;
	public Animator animTargets;
	public Animator animArrow1FadeIN;
	public Animator animArrow2FadeIN;
	public Animator animArrow3FadeIN;
	public Animator animArrow4FadeIN;
	public Animator animArrow5FadeIN;
	public Animator animArrow6FadeIN;
	public Animator animArrow7FadeIN;
	public Animator animArrow8FadeIN;
	public Animator animArrow1fly;
	public Animator animArrow2fly;
	public Animator animArrow3fly;
	public Animator animArrow4fly;
	public Animator animArrow5fly;
	public Animator animArrow6fly;
	public Animator animArrow7fly;
	public Animator animArrow8fly;
	public Animator animStars;
	public Animator animCount;
	public Animator animFadeIN;
	public Animator animFadeOUT;
	public Animator animLoadIN;
	public Animator animLoadOUT;
	public GameObject Arrow1;
	public GameObject Arrow2;
	public GameObject Arrow3;
	public GameObject Arrow4;
	public GameObject Arrow5;
	public GameObject Arrow6;
	public GameObject Arrow7;
	public GameObject Arrow8;
	public GameObject Stars;
	public GameObject Count;
	public bool Arrow1hit;
	public bool Arrow2hit;
	public bool Arrow3hit;
	public bool Arrow4hit;
	public bool Arrow5hit;
	public bool Arrow6hit;
	public bool Arrow7hit;
	public bool Arrow8hit;	
	public bool TouchEnabled;

	public Head Head;
	public Swipe Swipe;
	public InkNuke Ink;
	public AudioSource Click;
	public AudioSource TaDa;
	public AudioSource Cheer;
	
	void Start ()
		{
		// Indexes 1 to 3 are read here, so at least four AudioSources must be attached.
		AudioSource[] Sounds = GetComponents <AudioSource> ();	
		Click = Sounds [1];
		TaDa = Sounds [2];
		Cheer = Sounds [3];

		TutorialCount = 1;
		Invoke ("Sound", 1.25f);
		Invoke ("Music", 3.75f);
		// Taps open at 5 s, and that first TouchEnable also clears the Tutorial setting that is
		// set to 1 below.
		Invoke ("TouchEnable", 5);
		Swipe.TouchEnabled = false;
		Ink.TouchEnabled = false;
		// Swipe, ink and head stay off until steps 4 and 6 turn them on.
		Head.Head1.collider2D.enabled = false;
		PlayerPrefs.SetInt ("Victory", 0);		//reset the level score
		PlayerPrefs.SetInt ("Tutorial", 1);
		Time.timeScale = 1;		//resume the game time
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		}

	void Update ()
		{
		animTutorial.SetInteger ("TutorialCount", TutorialCount);
		animMessage.SetInteger ("TutorialCount", TutorialCount);
		animPointer.SetInteger ("TutorialCount", TutorialCount);
		animTargets.SetInteger ("TutorialCount", TutorialCount);
		animArrow1FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow2FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow3FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow4FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow5FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow6FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow7FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow8FadeIN.SetInteger ("TutorialCount", TutorialCount);
		animArrow1fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow2fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow3fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow4fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow5fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow6fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow7fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow8fly.SetInteger ("TutorialCount", TutorialCount);
		animArrow1fly.SetBool ("Arrow1hit", Arrow1hit);
		animArrow2fly.SetBool ("Arrow2hit", Arrow2hit);
		animArrow3fly.SetBool ("Arrow3hit", Arrow3hit);
		animArrow4fly.SetBool ("Arrow4hit", Arrow4hit);
		animArrow5fly.SetBool ("Arrow5hit", Arrow5hit);
		animArrow6fly.SetBool ("Arrow6hit", Arrow6hit);
		animArrow7fly.SetBool ("Arrow7hit", Arrow7hit);
		animArrow8fly.SetBool ("Arrow8hit", Arrow8hit);
		animStars.SetInteger ("TutorialCount", TutorialCount);
		animCount.SetInteger ("TutorialCount", TutorialCount);

		// This is reapplied every frame, so a pending TouchEnable cannot let a tap skip these
		// steps. Only Continue1 or Continue2 moves past them.
		if (TutorialCount == 4 || TutorialCount == 6)
			{
			TouchEnabled = false;
			}
		// Once set here, an arrow flag stays true even if the Swipe flag later clears, until
		// Continue1 resets all eight.
		if (Swipe.Arm1)
			{
			Arrow1hit = true;
			}
		if (Swipe.Arm2)
			{
			Arrow2hit = true;
			}
		if (Swipe.Arm3)
			{
			Arrow3hit = true;
			}
		if (Swipe.Arm4)
			{
			Arrow4hit = true;
			}
		if (Swipe.Arm5)
			{
			Arrow5hit = true;
			}
		if (Swipe.Arm6)
			{
			Arrow6hit = true;
			}
		if (Swipe.Arm7)
			{
			Arrow7hit = true;
			}
		if (Swipe.Arm8)
			{
			Arrow8hit = true;
			}
		// Stays true until Continue1 clears the flags; Continue1 is queued once.
		if (Arrow1hit && Arrow2hit && Arrow3hit && Arrow4hit && Arrow5hit && Arrow6hit && Arrow7hit && Arrow8hit && !IsInvoking ("Continue1"))
			{
			Invoke ("Continue1", 1.5f);	
			}
		// Only during step 6, once the ink is used up; Continue2 refills the ink and is queued once.
		if (TutorialCount == 6 && !Ink.InkFull && !IsInvoking ("Continue2"))
			{
			Invoke ("Continue2", 1.5f);	
			}
		// Swipe input opens at step 4, and Continue1 turns it off again when moving to step 5.
		if (TutorialCount == 4)
			{
			Swipe.TouchEnabled = true;
			}						
		if (TutorialCount == 6)
			{
			Ink.TouchEnabled = true;
			Head.Head1.collider2D.enabled = true;
			}	
		if (Input.GetMouseButtonDown (0) && TouchEnabled)
			{
			TouchEnabled = false;
			TutorialCount++;		//increase the count
			if (PlayerPrefs.GetInt ("Sound") == 1)
				{
				Click.Play ();
				}
			// Step 3 waits 10 s before the next tap, and every other step waits 3 s. At steps 4
			// and 6 the check above overrides the re-enable each frame.
			if (TutorialCount == 3)
				{
				Invoke ("TouchEnable", 10);
				}
			else
				{
				Invoke ("TouchEnable", 3);		
				}
			// A tap from step 9 reaches 10 and ends the tutorial. TouchEnable is still queued, but
			// the scene loads after 0.25 s.
			if (TutorialCount == 10)
				{
				PlayerPrefs.SetInt ("TutorialComplete", 1);
				animFadeOUT.Play ("FadeOUT");
				animLoadOUT.Play ("LoadOUT");
				Invoke ("Level1", 0.25f);
				}
			}									
		}
	/// <summary>
	/// Jumps straight to step 5. Clearing the arrow flags also stops the all-hit check from queuing
	/// this again.
	/// </summary>
	void Continue1 ()
		{
		TutorialCount = 5;
		TouchEnabled = true;
		Swipe.TouchEnabled = false;
		Arrow1hit = false;
		Arrow2hit = false;
		Arrow3hit = false;
		Arrow4hit = false;
		Arrow5hit = false;
		Arrow6hit = false;
		Arrow7hit = false;
		Arrow8hit = false;	
		}
	/// <summary>
	/// Moves to step 7 and refills the ink, which ends the ink check for step 6.
	/// </summary>
	void Continue2 ()
		{
		TutorialCount = 7;
		TouchEnabled = true;
		Ink.TouchEnabled = false;
		Ink.InkFull = true;
		}
	void Music ()
		{	
		if (PlayerPrefs.GetInt ("Music") == 1)
			{
			audio.Play ();
			}
		}
	void Sound ()
		{
		if (PlayerPrefs.GetInt ("Sound") == 1)
			{
			TaDa.Play ();
			}			
		if (PlayerPrefs.GetInt ("Sound") == 1)
			{
			Cheer.Play ();
			}	
		}
	/// <summary>
	/// This clears the Tutorial setting every time taps reopen, not only the first time.
	/// </summary>
	void TouchEnable ()
		{
		TouchEnabled = true;
		PlayerPrefs.SetInt ("Tutorial", 0);
		}
	void TouchDisable ()
		{
		TouchEnabled = false;
		}
	/// <summary>
	/// Scene 5 is loaded by build index.
	/// </summary>
	void Level1 ()
		{
		Application.LoadLevel (5);
		}
	}
