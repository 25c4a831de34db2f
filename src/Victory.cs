/*
 * Plays the win sounds once the "Victory" setting becomes 1, and Win keeps it to a single pass.
 * TaDa and Cheer follow after 1.25 s. One wood hit is queued per star, using the same Head.Health
 * bands as LevelEnd in Level45.
 */
using UnityEngine;

public class Victory : MonoBehaviour
	{	
	public AudioSource TaDa;
	public AudioSource Cheer;
	public AudioSource WoodHit;
	public bool Win;
	public Head Head;

	void Start ()
		{
		// Sources are taken by index, so at least three must be attached in TaDa, Cheer, wood-hit
		// order.
		AudioSource[] Sounds = GetComponents <AudioSource> ();	
		TaDa = Sounds [0];
		Cheer = Sounds [1];
		WoodHit = Sounds [2];
		}
	
	void Update ()		
		{
		if (PlayerPrefs.GetInt ("Victory") == 1 && Win == false)
			{
			Win = true;
			Invoke ("Audio", 1.25f);
			if (Head.Health > 65)	
				{
				Invoke ("StarHit", 4.75f);
				Invoke ("StarHit", 5.25f);
				Invoke ("StarHit", 5.75f);
				}
			else if (Head.Health > 30 && Head.Health < 70)	
				{
				Invoke ("StarHit", 4.75f);
				Invoke ("StarHit", 5.25f);
				}
			else if (Head.Health > 0 && Head.Health < 35)	
				{
				Invoke ("StarHit", 4.75f);
				}
			}
		}
	void Audio ()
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
	void StarHit ()
		{
		if (PlayerPrefs.GetInt ("Sound") == 1)
			{
			WoodHit.Play ();
			}	
		}
	}
