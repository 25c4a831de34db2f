using UnityEngine;

public class SeagullRandom : MonoBehaviour 
{
	public Animator animSeagull;

	public int Seagull;

	// Use this for initialization
	void Start () 
	{
		// The first flight comes at 11 s and then every 7 s.
		InvokeRepeating ("SeagullGo", 11, 7);
	}
	
	// Update is called once per frame
	void Update () 
	{
		animSeagull.SetInteger ("Seagull", Seagull);
	}

	void SeagullGo ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) 
		{
			audio.Play ();
		}

		// The integer range excludes its upper bound, so this picks 1 to 7. Zero means no flight.
		Seagull = Random.Range (1, 8);
		// Resets to 0 after 2 s so the next pick triggers again.
		Invoke ("SeagullEnd", 2);
	}

	void SeagullEnd ()
	{
		Seagull = 0;
	}
}
