/*
 * Plays a level whose ship components are launched by Start through delayed Invoke calls from 4 s
 * to 37 s, with several ships sharing a second. Update reapplies the music and grid settings and
 * the star, victory and tap animator parameters on every frame, and starts the ending when ShipNum
 * falls below 1. LevelEnd stores the best star rating under Stars9, and a click after Touch has
 * run counts the win and loads scene 4.
 */
using UnityEngine;

public class Level9 : MonoBehaviour 
{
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
	
	public Ships1A Ship1A3;
	public Ships2A Ship2A3;
	public Ships3A Ship3A3;
	public Ships4A Ship4A3;
	public Ships5A Ship5A3;
	public Ships6A Ship6A3;
	public Ships7A Ship7A3;
	public Ships8A Ship8A3;
	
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
		PlayerPrefs.SetInt ("Victory", 0);
		Time.timeScale = 1;
		TouchEnabled = false;
		
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		
		Invoke ("Countdown",1);

		// Launch times group ships into waves: one at 4 s, two at 7 s, three at 10 s, and four
		// together at 37 s as the last wave.
		Ship3A.Invoke ("Ship3AGo", 4);

		Ship4A.Invoke ("Ship4AGo", 7);
		Ship8A.Invoke ("Ship8AGo", 7);
		
		Ship7A.Invoke ("Ship7AGo", 10);
		Ship6A.Invoke ("Ship6AGo", 10);
		Ship5A.Invoke ("Ship5AGo", 10);
		
		Ship2A.Invoke ("Ship2AGo", 13);

		Ship7A2.Invoke ("Ship7AGo", 15);
		
		Ship4A2.Invoke ("Ship4AGo", 17);
		
		Ship1A.Invoke ("Ship1AGo", 20);
		Ship8A2.Invoke ("Ship8AGo", 20);
		
		Ship2A2.Invoke ("Ship2AGo", 23);
		Ship6A2.Invoke ("Ship6AGo", 23);
		
		Ship7A3.Invoke ("Ship7AGo", 26);
		
		Ship5A2.Invoke ("Ship5AGo", 29);

		Ship3A2.Invoke ("Ship3AGo", 32);
		
		Ship1A2.Invoke ("Ship1AGo", 37);
		Ship5A3.Invoke ("Ship5AGo", 37);
		Ship4A3.Invoke ("Ship4AGo", 37);
		Ship8A3.Invoke ("Ship8AGo", 37);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Read every frame, so a change to LevelMusic made during play takes effect on the next
		// frame.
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

		if (PlayerPrefs.GetInt ("ShipNum") < 1) 
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt ("Victory", 1);
			Invoke ("LevelEnd",0);
		}

		// All three conditions must hold: a fresh press this frame, the win flag set, and input
		// opened by Touch. Clicks during the result animations are ignored.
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
		
		if (Head.Health > 65) 
		{
			Stars = 3;
			
			// 3 is the top rating, so it is written without comparing to the stored value, and
			// 3Stars9 records that three stars were earned.
			PlayerPrefs.SetInt("Stars9",3);
			PlayerPrefs.SetInt("3Stars9",1);
		}
		else if (Head.Health > 30 && Head.Health < 70) 
		{
			Stars = 2;
			
			Invoke ("Touch", 6f);
			
			if(PlayerPrefs.GetInt("Stars9") < 2)
			{
				PlayerPrefs.SetInt("Stars9",2);
			}
		} 
		else if (Head.Health > 00 && Head.Health < 35) 
		{
			Stars = 1;
			
			// Touch is now scheduled at both 5.5 s and 6.5 s, so input opens after 5.5 s for a
			// one-star result.
			Invoke ("Touch", 5.5f);
			
			if(PlayerPrefs.GetInt("Stars9") < 1)
			{
				PlayerPrefs.SetInt("Stars9",1);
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
		
		// Fly follows 2.5 s after Countdown, once the number animations have started.
		Invoke ("Fly", 2.5f);
	}

	void Fly () 
	{
		if (PlayerPrefs.GetInt ("Music") == 1) 
		{
			// Playback starts only if Music is 1; Update separately mutes or unmutes the source
			// from LevelMusic on every frame.
			audio.Play();
		}

		anim3Fly.Play ("3Fly");
		anim2Fly.Play ("2Fly");
		anim1Fly.Play ("1Fly");
	}
}
