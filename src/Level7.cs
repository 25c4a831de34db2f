/*
 * Runs one timed level. Start fades the scene in, queues a countdown and launches each ship
 * component at a fixed second by invoking its Go method by name. Update applies settings and
 * PlayerPrefs state to audio, the grid and the animators every frame, and treats ShipNum below 1
 * as a win. LevelEnd turns Head.Health into stars saved under Stars7, and once Touch opens input a
 * click counts the win and loads scene 4.
 */
using UnityEngine;

public class Level7 : MonoBehaviour {

	public GameObject Grid;
	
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
	public bool TouchEnabled = false;

	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;

	public int Stars = 0;

	// Use this for initialization
	void Start () 
	{
		// Cleared at start so the victory animator and the click check in Update don't act on a
		// win left in PlayerPrefs by an earlier level.
		PlayerPrefs.SetInt ("Victory", 0);
		Time.timeScale = 1;
		TouchEnabled = false;
		
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");

		// Countdown runs at 1 s and queues Fly 2.5 s later, so the music and fly-away animations
		// start at 3.5 s, just before the first ships launch at 4 s.
		Invoke ("Countdown",1);

		Ship1A.Invoke ("Ship1AGo", 4);
		Ship4A.Invoke ("Ship4AGo", 4);

		Ship3A.Invoke ("Ship3AGo", 7);

		Ship8A.Invoke ("Ship8AGo", 10);
		Ship6A.Invoke ("Ship6AGo", 10);

		Ship2A.Invoke ("Ship2AGo", 13);
		
		Ship5A.Invoke ("Ship5AGo", 16);
		
		Ship7A.Invoke ("Ship7AGo", 19);
		
		Ship4A2.Invoke ("Ship4AGo", 22);
		Ship8A2.Invoke ("Ship8AGo", 22);
		
		Ship5A2.Invoke ("Ship5AGo", 25);
		
		Ship1A2.Invoke ("Ship1AGo", 28);
		
		Ship2A2.Invoke ("Ship2AGo", 34);
		Ship3A2.Invoke ("Ship3AGo", 34);
		Ship6A2.Invoke ("Ship6AGo", 34);
		Ship7A2.Invoke ("Ship7AGo", 34);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (PlayerPrefs.GetInt ("LevelMusic") == 0) 
		{
			audio.mute = true;
		}else{
			audio.mute = false;
		}
		
		if (PlayerPrefs.GetInt ("Grid") == 1) 
		{
			Grid.renderer.enabled = true;
		}else{
			Grid.renderer.enabled = false;
		}
		
		animVictory.SetInteger ("Victory", PlayerPrefs.GetInt ("Victory"));

		animStar1.SetInteger("Stars",Stars);
		animStar2.SetInteger("Stars",Stars);
		animStar3.SetInteger("Stars",Stars);
		
		animTap.SetBool ("TouchEnabled", TouchEnabled);

		// The check repeats on every frame while ShipNum stays below 1, so the pause button stays
		// disabled and LevelEnd is queued again each frame.
		if (PlayerPrefs.GetInt ("ShipNum") < 1) 
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);
			Invoke ("LevelEnd",0);
		}

		if (Input.GetMouseButtonDown (0) && PlayerPrefs.GetInt ("Victory") == 1 && TouchEnabled) 
		{
			TouchEnabled = false;
			CancelInvoke ("Touch");
			
			PlayerPrefs.SetInt ("WinCount", PlayerPrefs.GetInt ("WinCount") + 1);
			
			if (!Grid.renderer.enabled) 
			{
				PlayerPrefs.SetInt ("GridCount", PlayerPrefs.GetInt ("GridCount") + 1);
			}
			
			animFadeIN.Play ("FadeOUT");
			animLoadIN.Play ("LoadOUT");
			
			Invoke ("LevelMenu", 0.25f);
		}
	}

	void LevelEnd ()
	{
		Invoke ("Touch", 6.5f);

		// Example: Health 80 gives 3 stars; 65 fails this test and gives 2; 30 falls to the last
		// branch and gives 1; 0 or less matches no branch and leaves Stars at 0.
		if (Head.Health > 65) 
		{
			Stars = 3;

			PlayerPrefs.SetInt("Stars7",3);
			PlayerPrefs.SetInt("3Stars7",1);
		}
		else if (Head.Health > 30 && Head.Health < 70) 
		{
			Stars = 2;
			
			Invoke ("Touch", 6f);

			if(PlayerPrefs.GetInt("Stars7") < 2)
			{
				PlayerPrefs.SetInt("Stars7",2);
			}
		} 
		else if (Head.Health > 00 && Head.Health < 35) 
		{
			Stars = 1;
			
			Invoke ("Touch", 5.5f);

			if(PlayerPrefs.GetInt("Stars7") < 1)
			{
				PlayerPrefs.SetInt("Stars7",1);
			}
		}
	}
	
	void Touch()
	{
		TouchEnabled = true;
	}
	
	void LevelMenu ()
	{
		Application.LoadLevel (4);
	}
	
	void Countdown ()
	{
		anim3.Play ("3");
		anim2.Play ("2");
		anim1.Play ("1");
		animSmash.Play ("Smash");

		Invoke ("Fly", 2.5f);
	}
	
	void Fly () 
	{
		if (PlayerPrefs.GetInt ("Music") == 1) 
		{
			audio.Play();
		}
		
		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
	}
}
