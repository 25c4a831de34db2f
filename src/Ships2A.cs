/*
 * Runs a second enemy ship through the same cycle as Ships1A. A Go call sets three health and
 * schedules firing and cannon sounds. Hits from the object named Arm2 flash it red until the third
 * one plays the death blink, counts the kill and ends it, and a Nuke collision inks it instead.
 * Health2A also starts at 3 from its initializer, though Ship2AGo resets it anyway.
 */
using UnityEngine;

public class Ships2A : MonoBehaviour {
	
	public Animator animShip2A;
	public Animator animFire2A;
	
	public Swipe Arm2;
	public GameObject S2A;
	
	public bool Ship2A, Fire2A;
	
	public int Health2A = 3;
	
	public Counter Counter;
	
	public AudioSource Inked, WoodHit, Smashed;
	
	// Use this for initialization
	void Start () {
		// Indices 1 to 3 must exist, so the object needs four or more AudioSources.
		AudioSource[] audioSources = GetComponents<AudioSource>();
		Inked = audioSources[1];
		WoodHit = audioSources[2];
		Smashed = audioSources[3];
	}
	
	// Update is called once per frame
	void Update () {
		animShip2A.SetBool ("Ship2A", Ship2A);
		animFire2A.SetBool ("Fire2A", Fire2A);
	}
	
	public void Ship2AGo ()
	{
		Ship2A = true;
		Health2A = 3;
		animShip2A.speed = 1;
		S2A.renderer.material.color = Color.white;
		S2A.collider2D.enabled = true;
		// Fire2AGo still checks health, so a ship sunk during the 7.5 s wait never shows its fire.
		Invoke ("Fire2AGo", 7.5f);
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}
	
	public void Ship2AEnd ()
	{
		Ship2A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship2AHit1 ()
	{
		S2A.collider2D.enabled = false;
		S2A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1)
		{
			WoodHit.Play ();
		}
	}
	
	public void Ship2AHit2 ()
	{
		S2A.collider2D.enabled = true;
		S2A.renderer.material.color = Color.white;
	}
	
	public void Ship2ADead1 ()
	{
		S2A.renderer.enabled = false;
	}
	
	public void Ship2ADead2 ()
	{
		S2A.renderer.material.color = Color.red;
		S2A.renderer.enabled = true;
	}
	
	public void Ship2AInked1 ()
	{
		S2A.collider2D.enabled = false;
		S2A.renderer.enabled = false;
	}
	
	public void Ship2AInked2 ()
	{
		S2A.renderer.material.color = Color.black;
		S2A.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col)
	{
		if (Col.gameObject.name=="Arm2")
		{
		Health2A -= 1;
		Invoke ("Ship2AHit1", 0);
		Invoke ("Ship2AHit2", 0.2f);
			// With three health this branch is reached on the third Arm2 hit; the blink alternates
			// hidden and red every 0.1 s for 0.6 s before counting and ending.
			if (Health2A == 0)
			{
				animShip2A.speed = 0;
				Fire2A = false;
				if (PlayerPrefs.GetInt ("Sound") == 1)
				{
					Smashed.Play ();
				}
				Invoke ("Ship2ADead1", 0);
				Invoke ("Ship2ADead2", 0.1f);
				Invoke ("Ship2ADead1", 0.2f);
				Invoke ("Ship2ADead2", 0.3f);
				Invoke ("Ship2ADead1", 0.4f);
				Invoke ("Ship2ADead2", 0.5f);
				Invoke ("ShipAcount", 0.6f);
				// Scheduled together with ShipAcount at 0.6 s; Ship2AEnd then untags S2A 0.1 s
				// later.
				Invoke ("Ship2AEnd", 0.6f);
			}
		}
		
		if (Col.gameObject.name=="Nuke" && animShip2A.speed == 1 && Ship2A)
		{
				if (PlayerPrefs.GetInt ("Sound") == 1)
				{
					Inked.Play ();
				}
			Health2A = 0;
			animShip2A.speed = 0;
			Fire2A = false;
			Invoke ("Ship2AInked1", 0);
			Invoke ("Ship2AInked2", 0.1f);
			Invoke ("Ship2AInked1", 0.2f);
			Invoke ("Ship2AInked2", 0.3f);
			Invoke ("Ship2AInked1", 0.4f);
			Invoke ("Ship2AInked2", 0.5f);
			// Here InkedCount, not Ship2AEnd, clears Ship2A, and it tags S2A Inked rather than
			// Untagged.
			Invoke ("InkedCount", 0.6f);
		}
	}
	
	void Fire2AGo ()
	{
		if (Health2A > 0) 
		{
		Fire2A = true;
		}
	}
	
	void Cannon ()
	{
		if (Health2A > 0 && PlayerPrefs.GetInt ("Sound") == 1)
				{
			audio.Play ();
				}
	}
	
	void LowerCount ()
	{
		S2A.tag = "Untagged";
	}

	void ShipAcount ()
	{
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}	
	
	void InkedCount ()
	{
		S2A.tag = "Inked";
		Ship2A = false;
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
