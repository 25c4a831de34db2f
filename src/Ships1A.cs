/*
 * Drives one enemy ship. Ship1AGo gives it three health, and after 7.5 seconds it turns on the
 * fire animation and starts a cannon sound that repeats every 1.96 seconds. Each hit from the
 * object named Arm1 costs one health and flashes the ship red. The third hit stops the animation,
 * blinks the ship, records the kill and calls Ship1AEnd. A Nuke collision while the ship is active
 * inks it at once instead.
 */
using UnityEngine;

public class Ships1A : MonoBehaviour {
	
	public Animator animShip1A;
	public Animator animFire1A;
	
	public Swipe Arm1;
	public GameObject S1A;
	
	public bool Ship1A, Fire1A;
	
	public int Health1A;
	
	public Counter Counter;
	
	public AudioSource Inked, WoodHit, Smashed;
	
	// Use this for initialization
	void Start () {
		// Needs at least four AudioSources on this object, because indices 1 to 3 are taken here;
		// Cannon plays through the audio shortcut instead.
		AudioSource[] audioSources = GetComponents<AudioSource>();
		Inked = audioSources[1];
		WoodHit = audioSources[2];
		Smashed = audioSources[3];
	}
	
	// Update is called once per frame
	void Update () {
		animShip1A.SetBool ("Ship1A", Ship1A);
		animFire1A.SetBool ("Fire1A", Fire1A);
	}
	
	public void Ship1AGo ()
	{
		Ship1A = true;
		Health1A = 3;
		animShip1A.speed = 1;
		S1A.renderer.material.color = Color.white;
		S1A.collider2D.enabled = true;
		Invoke ("Fire1AGo", 7.5f);
		// Cancelling first keeps a restarted ship from stacking a second repeating cannon.
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}
	
	public void Ship1AEnd ()
	{
		Ship1A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}

	public void Ship1AHit1 ()
	{
		// The collider stays off for the 0.2 s flash, so no new collision can register until
		// Ship1AHit2 turns it back on.
		S1A.collider2D.enabled = false;
		S1A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1)
		{
				WoodHit.Play ();
		}
	}
	
	public void Ship1AHit2 ()
	{
		S1A.collider2D.enabled = true;
		S1A.renderer.material.color = Color.white;
	}
	
	public void Ship1ADead1 ()
	{
		S1A.renderer.enabled = false;
	}
	
	public void Ship1ADead2 ()
	{
		S1A.renderer.material.color = Color.red;
		S1A.renderer.enabled = true;
	}
	
	public void Ship1AInked1 ()
	{
		S1A.collider2D.enabled = false;
		S1A.renderer.enabled = false;
	}
	
	public void Ship1AInked2 ()
	{
		S1A.renderer.material.color = Color.black;
		S1A.renderer.enabled = true;
	}
	
	void OnCollisionEnter2D (Collision2D Col)
	{
		if (Col.gameObject.name=="Arm1")
		{
		Health1A -= 1;
		Invoke ("Ship1AHit1", 0);
		Invoke ("Ship1AHit2", 0.2f);
			if (Health1A == 0)
			{
			animShip1A.speed = 0;
			Fire1A = false;
			if (PlayerPrefs.GetInt ("Sound") == 1)
			{
				Smashed.Play ();
			}
			Invoke ("Ship1ADead1", 0);
			Invoke ("Ship1ADead2", 0.1f);
			Invoke ("Ship1ADead1", 0.2f);
			Invoke ("Ship1ADead2", 0.3f);
			Invoke ("Ship1ADead1", 0.4f);
			Invoke ("Ship1ADead2", 0.5f);
			Invoke ("ShipAcount", 0.6f);
			Invoke ("Ship1AEnd", 0.6f);
			}
		}
		
		// Speed 1 and Ship1A together mean the ship is running and not already dying, since both
		// death paths set the speed to 0.
		if (Col.gameObject.name=="Nuke" && animShip1A.speed == 1 && Ship1A)
		{
				if (PlayerPrefs.GetInt ("Sound") == 1)
				{
					Inked.Play ();
				}
			// Zero health keeps Cannon silent and stops Fire1AGo from showing fire, since this
			// path never calls Ship1AEnd to cancel the repeating cannon.
			Health1A = 0;
			animShip1A.speed = 0;
			Fire1A = false;
			Invoke ("Ship1AInked1", 0);
			Invoke ("Ship1AInked2", 0.1f);
			Invoke ("Ship1AInked1", 0.2f);
			Invoke ("Ship1AInked2", 0.3f);
			Invoke ("Ship1AInked1", 0.4f);
			Invoke ("Ship1AInked2", 0.5f);
			Invoke ("InkedCount", 0.6f);
		}
	}
	
	void Fire1AGo ()
	{
		if (Health1A > 0) 
		{
		Fire1A = true;
		}
	}
	
	void Cannon ()
	{
		if (Health1A > 0 && PlayerPrefs.GetInt ("Sound") == 1)
				{
			audio.Play ();
				}
	}
	
	void LowerCount ()
	{
		S1A.tag = "Untagged";
	}

	void ShipAcount ()
	{
		// GetInt returns 0 for a missing key, so the first kill stores 1.
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}	
	
	void InkedCount ()
	{
		S1A.tag = "Inked";
		Ship1A = false;
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
