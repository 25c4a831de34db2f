/*
 * Runs one timed level: on load it freezes time behind an intro logo, starts a countdown and
 * queues ship launches by name on the ship components from 4 to 78 seconds. Update copies
 * preferences and flags into audio, the grid and the animators each frame, and it watches
 * "ShipNum" to detect the cleared wave. That leads to LevelEnd, which grades Head.Health into
 * stars and later arms touch, and the next tap counts the win and loads scene 4. Taps also dismiss
 * the intro logo and a one-time ship-C logo by running time at 1% until Resume.
 */
using UnityEngine;

public class Level31 : MonoBehaviour
{
	public GameObject Grid;

	public GameObject ShipClogo;

	public Animator animLogoC;
	/// <summary>
	/// Set only by SLogoC and cleared by the tap that dismisses that logo; Update copies it into
	/// animLogoC.
	/// </summary>
	public bool LogoC;

	public Animator animZoneLogo;
	public bool ZoneLogo;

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
	/// Gates both the ship-C logo tap and the exit tap; only Touch sets it true.
	/// </summary>
	public bool TouchEnabled;

	public Animator animStar1;
	public Animator animStar2;
	public Animator animStar3;

	public Animator animTap;
	public Animator animTap2;

	/// <summary>
	/// Stays 0 until LevelEnd grades the run, and drives the three star animators.
	/// </summary>
	public int Stars;


	void Start ()
	{
		ZoneLogo = true;
		// The tiny delay lets RClogo freeze time right after Start; because Invoke runs on scaled
		// time, the countdown and every launch queued below wait until the first tap.
		Invoke("RClogo", 0.0000001f);
		// Clears a win flag of 1 left by an earlier level, which would otherwise end this one at
		// once.
		PlayerPrefs.SetInt("Victory", 0);
		TouchEnabled = false;
		animFadeIN.Play("FadeIN");
		animLoadIN.Play("LoadIN");
		Invoke("Countdown", 1);
		// On a profile that has not seen it, SLogoC and Touch both fire at 6 game-seconds, showing
		// the ship-C logo and arming its dismissal.
		if (PlayerPrefs.GetInt("ShipCseen") == 0)
		{
		Invoke("SLogoC", 6f);
		Invoke("Touch", 6f);
		}

			// Each call runs the named launch method on that ship component after the given
			// game-time seconds; calls sharing a delay start together.
			Ship3C2.Invoke("Ship3CGo", 4);

			Ship7C2.Invoke("Ship7CGo", 6);

			Ship2C2.Invoke("Ship2CGo", 8);
			Ship6C2.Invoke("Ship6CGo", 8);
			
			Ship4B.Invoke("Ship4BGo", 10);
			Ship8B.Invoke("Ship8BGo", 10);
			
			Ship2A.Invoke("Ship2AGo", 13);
			Ship7A.Invoke("Ship7AGo", 14);
			
			Ship3A.Invoke("Ship3AGo", 15);
			Ship6A.Invoke("Ship6AGo", 16);
			
			Ship1B.Invoke("Ship1BGo", 18);
			Ship5B.Invoke("Ship5BGo", 18);
			
			Ship3D.Invoke("Ship3DGo", 20);
			Ship7D.Invoke("Ship7DGo", 20);
			
			Ship4D.Invoke("Ship4DGo", 22);
			Ship8D.Invoke("Ship8DGo", 22);
			
			Ship1C2.Invoke("Ship1CGo", 24);
			Ship5C2.Invoke("Ship5CGo", 24);
			
			Ship2B.Invoke("Ship2BGo", 28);
			Ship3B.Invoke("Ship3BGo", 28);
			Ship6B.Invoke("Ship6BGo", 28);
			Ship7B.Invoke("Ship7BGo", 28);
			
			Ship4A.Invoke("Ship4AGo", 31);
			Ship8A.Invoke("Ship8AGo", 31);
			
			Ship1D.Invoke("Ship1DGo", 34);
			Ship5D.Invoke("Ship5DGo", 34);
			
			Ship2D.Invoke("Ship2DGo", 34);
			Ship6D.Invoke("Ship6DGo", 34);
			
			Ship4C.Invoke("Ship4CGo", 38);
			Ship8C.Invoke("Ship8CGo", 38);
			
			Ship1A.Invoke("Ship1AGo", 40);
			Ship5A.Invoke("Ship5AGo", 40);
			
			
			Ship2B2.Invoke("Ship2BGo", 45);
			Ship3B2.Invoke("Ship3BGo", 45);
			Ship5B2.Invoke("Ship5BGo", 45);
			Ship8B2.Invoke("Ship8BGo", 45);
			
			Ship6D2.Invoke("Ship6DGo", 47);
			Ship7D2.Invoke("Ship7DGo", 47);
			Ship1D2.Invoke("Ship1DGo", 47);
			Ship4D2.Invoke("Ship4DGo", 47);
			
			Ship3C.Invoke("Ship3CGo", 52);
			Ship7C.Invoke("Ship7CGo", 52);
			Ship1C.Invoke("Ship1CGo", 52);
			Ship5C.Invoke("Ship5CGo", 52);
			
			Ship2A2.Invoke("Ship2AGo", 57);
			Ship3A2.Invoke("Ship3AGo", 57);
			Ship4A2.Invoke("Ship4AGo", 57);
			Ship8A2.Invoke("Ship8AGo", 57);
			
			Ship6B2.Invoke("Ship6BGo", 62);
			Ship7B2.Invoke("Ship7BGo", 62);
			
			Ship2D2.Invoke("Ship2DGo", 64);
			Ship3D2.Invoke("Ship3DGo", 64);
			
			Ship1A2.Invoke("Ship1AGo", 67);
			Ship5A2.Invoke("Ship5AGo", 67);
			
			Ship2C.Invoke("Ship2CGo", 70);
			Ship6C.Invoke("Ship6CGo", 70);
			
			Ship1B2.Invoke("Ship1BGo", 74);
			Ship4B2.Invoke("Ship4BGo", 74);
			
			
			Ship5D2.Invoke("Ship5DGo", 75);
			Ship8D2.Invoke("Ship8DGo", 75);
			
			
			Ship6A2.Invoke("Ship6AGo", 78);
			Ship7A2.Invoke("Ship7AGo", 78);
	}

	void Countdown()
	{
		anim3.Play("3");
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");
		// Fly follows 2.5 s after the countdown, which is 3.5 s after load.
		Invoke("Fly", 2.5f);
	}

	void Fly()
	{
		// Playback depends on "Music", while Update separately mutes or unmutes the same source
		// each frame from "LevelMusic".
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			audio.Play();
		}
		anim3Fly.Play("3Fly");
		anim2Fly.Play("2Fly");
		anim1Fly.Play("1Fly");
	}

	void Update ()
	{
		if (PlayerPrefs.GetInt("LevelMusic") == 0)
		{
			audio.mute = true;
		} else
		{
			audio.mute = false;
		}

		if (PlayerPrefs.GetInt("Grid") == 1)
		{
			Grid.renderer.enabled = true;
		} else
		{
			Grid.renderer.enabled = false;
		}

		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

		animLogoC.SetBool("LogoC", LogoC);

		animZoneLogo.SetBool("ZoneLogo", ZoneLogo);

		animStar1.SetInteger("Stars", Stars);
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);

		animTap.SetBool("TouchEnabled", TouchEnabled);
		animTap2.SetBool("TouchEnabled", TouchEnabled);

		// Once ShipNum drops below 1, this branch runs on the first such frame only. Pause is
		// locked, Victory is set and LevelEnd is queued once.
		if (PlayerPrefs.GetInt("ShipNum") < 1 && PlayerPrefs.GetInt("Victory") == 0)
		{
			Pause.btnPause.collider2D.enabled = false;
			PlayerPrefs.SetInt("Victory", 1);
			Invoke("LevelEnd", 0);
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (ZoneLogo)
			{
				if (PlayerPrefs.GetInt("Sound") == 1)
				{
					Pause.audio.Play();
				}
				ZoneLogo = false;
				// Time runs at 1% and Resume is queued 0.007 game-seconds away, about 0.7 real
				// seconds, before full speed and the pause button return.
				Time.timeScale = 0.01f;
				Invoke("Resume", 0.007f);
			}
			if (PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
			{
				TouchEnabled = false;
				// Drops any Touch calls LevelEnd still has queued so none re-arms the tap during
				// the 0.25 s fade before scene 4.
				CancelInvoke("Touch");
				PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);
				// Wins finished with the grid hidden are also counted in "GridCount".
				if (Grid.renderer.enabled == false)
				{
					PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
				}
				animFadeIN.Play("FadeOUT");
				animLoadIN.Play("LoadOUT");
				Invoke("LevelMenu", 0.25f);
			}
			
			
			
			// Needs TouchEnabled too, which the Touch queued with SLogoC supplies at the same
			// moment.
			if (LogoC == true && TouchEnabled == true)
			{
				if (PlayerPrefs.GetInt("Sound") == 1)
				{
					Pause.audio.Play();
				}
				LogoC = false;
				TouchEnabled = false;
				Time.timeScale = 0.01f;
				Invoke("Resume", 0.007f);
			}
		}
	}

	/// <summary>
	/// Branches are tried in order: Health above 65 gives 3 stars, else above 30 and below 70 gives
	/// 2, else above 0 and below 35 gives 1. So 50 gives 2, 30 gives 1, and 0 or less leaves Stars
	/// at 0. Touch is always queued at 6.5 s and also at 6 or 5.5 s for 2 or 1 stars, so the
	/// earliest call arms the tap.
	/// </summary>
	void LevelEnd()
	{

						Invoke("Touch", 6.5f);
						if (Head.Health > 65)
						{
							Stars = 3;
							// Three stars overwrite the stored best and set a separate marker;
							// lower grades only raise "Stars31", so the best never drops.
							PlayerPrefs.SetInt("Stars31", 3);
							PlayerPrefs.SetInt("3Stars31", 1);
						} else if (Head.Health > 30 && Head.Health < 70)
						{
							Stars = 2;
							Invoke("Touch", 6);
							if (PlayerPrefs.GetInt("Stars31") < 2)
							{
								PlayerPrefs.SetInt("Stars31", 2);
							}
						} else if (Head.Health > 0 && Head.Health < 35)
						{
							Stars = 1;
							Invoke("Touch", 5.5f);
							if (PlayerPrefs.GetInt("Stars31") < 1)
							{
								PlayerPrefs.SetInt("Stars31", 1);
							}
						} 
	}

	void RClogo()
	{
		// Freezes play and locks pause until the zone-logo tap.
		Time.timeScale = 0;
		Pause.btnPause.collider2D.enabled = false;

	}

	void SLogoC()
	{
		Pause.btnPause.collider2D.enabled = false;
		// Saving "ShipCseen" first makes the logo show once per saved profile.
		PlayerPrefs.SetInt("ShipCseen", 1);
		Time.timeScale = 0;
		LogoC = true;

	}

	void Resume()
	{
		// Restores speed and the pause button locked by RClogo or SLogoC.
		Time.timeScale = 1;
		Pause.btnPause.collider2D.enabled = true;
	}

	void Touch()
	{
		TouchEnabled = true;
	}

	void LevelMenu()
	{
		Application.LoadLevel(4);
	}
}
