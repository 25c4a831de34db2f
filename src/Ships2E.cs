/*
 * Runs one enemy ship. Ship2EGo starts it, OnCollisionEnter2D counts its hits, and Invoke timers
 * run the flash, fire and sound sequences. Update copies the four public bools into Animator
 * parameters every frame, so the other methods only set bools. Health2E is the shared state: five
 * hits from the object named Arm2 sink the ship, a Nuke contact zeroes it at once, and the delayed
 * callbacks check it before they act. Each kill is tallied in PlayerPrefs.
 */
using UnityEngine;

public class Ships2E : MonoBehaviour {
	
	public Animator animShip2E;
	public Animator animFire2E1;
	public Animator animFire2E2;
	public Animator animFire2E3;
	
	public Swipe Arm2;
	
	public GameObject S2E;
	
	public bool Ship2E;
	public bool Fire2E1;
	public bool Fire2E2;
	public bool Fire2E3;
	
	public Counter Counter;
	
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	public int Health2E = 5;
	
	void Start() {
		
		// Indices 1 to 3 are read, so the object needs at least four AudioSource components.
		AudioSource[] audios = GetComponents<AudioSource>();
        	
        Inked = audios[1];
        WoodHit = audios[2];
        Smashed = audios[3];

	}
	
	void Update () {
		
		/* ANIMATION BOOLS */
		
		animShip2E.SetBool("Ship2E", Ship2E);
		animFire2E1.SetBool("Fire2E1", Fire2E1);
		animFire2E2.SetBool("Fire2E2", Fire2E2);
		animFire2E3.SetBool("Fire2E3", Fire2E3);
		
	}
	
	public void Ship2EGo () {
		
		Ship2E = true;
		Health2E = 5;
		animShip2E.speed = 1;
		S2E.renderer.material.color = Color.white;
		S2E.collider2D.enabled = true;
		Invoke("Fire2E1Go", 10.5f);
		Invoke("Fire2E2Go", 11f);
		Invoke("Fire2E3Go", 11.5f);
		// Cancelling first clears Cannon repeats left from an earlier run before three new ones
		// start, every 2.65 s, each at the time its fire flag is set.
		CancelInvoke("Cannon");
		InvokeRepeating("Cannon", 10.5f, 2.65f);
		InvokeRepeating("Cannon", 11f, 2.65f);
		InvokeRepeating("Cannon", 11.5f, 2.65f);
		
	}
	
	public void Ship2EEnd () {
		
		Ship2E = false;
		CancelInvoke("Cannon");
		Invoke("LowerCount", 0.1f);
		
	}
	
	public void Ship2EHit1 () {
		
		// The collider stays off for the 0.2 s until Ship2EHit2, so one contact costs only one
		// health point.
		S2E.collider2D.enabled = false;
		S2E.renderer.material.color = Color.red;

		if (PlayerPrefs.GetInt("Sound") == 1) {
			WoodHit.Play();
		}
	}
	
	public void Ship2EHit2 () {
		
		S2E.collider2D.enabled = true;
		S2E.renderer.material.color = Color.white;
		
	}
	
	public void Ship2EDead1 () {
		
		S2E.renderer.enabled = false;

	}
	
	public void Ship2EDead2 () {
		
		S2E.renderer.material.color = Color.red;
		S2E.renderer.enabled = true;
		
	}
	
	public void Ship2EInked1 () {
		
		S2E.renderer.enabled = false;

	}
	
	public void Ship2EInked2 () {
		
		S2E.renderer.material.color = Color.black;
		S2E.renderer.enabled = true;
		
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {

		if (Col.gameObject.name == "Arm2" && Health2E > 0) {
			Health2E--;			
			Invoke("Ship2EHit1", 0);
			Invoke("Ship2EHit2", 0.2f);
			// Example: from 5, the fifth Arm2 contact leaves 0, and the sink sequence starts.
			if (Health2E == 0) {
				
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Smashed.Play();
				}
				animShip2E.speed = 0;
				Fire2E1 = false;
				Fire2E2 = false;
				Fire2E3 = false;
				Invoke("Ship2EDead1", 0f);
				// The alternating calls flash the ship red three times, one toggle every 0.1 s. At
				// 0.6 s the kill is counted and Ship2EEnd runs.
				Invoke("Ship2EDead2", 0.1f);
				Invoke("Ship2EDead1", 0.2f);
				Invoke("Ship2EDead2", 0.3f);
				Invoke("Ship2EDead1", 0.4f);
				Invoke("Ship2EDead2", 0.5f);
				Invoke("ShipEcount", 0.6f);
				Invoke("Ship2EEnd", 0.6f);
			}
		}

		if (Col.gameObject.name == "Nuke" && Health2E > 0) {
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play();
			}
			// A zero health value blocks later hits and silences the pending Fire and Cannon
			// callbacks. InkedCount clears Ship2E, but Ship2EEnd is not called.
			Health2E = 0;
			animShip2E.speed = 0;
			Fire2E1 = false;
			Fire2E2 = false;
			Fire2E3 = false;
			Invoke("Ship2EInked1", 0);
			Invoke("Ship2EInked2", 0.1f);
			Invoke("Ship2EInked1", 0.2f);
			Invoke("Ship2EInked2", 0.3f);
			Invoke("Ship2EInked1", 0.4f);
			Invoke("Ship2EInked2", 0.5f);
			Invoke("InkedCount", 0.6f);
			
		}
	}
	
	void Fire2E1Go () {
		if (Health2E > 0) {
			Fire2E1 = true;
		}
		
	}
	
	void Fire2E2Go () {
		if (Health2E > 0) {
			Fire2E2 = true;
		}
		
	}
	
	void Fire2E3Go () {
		if (Health2E > 0) {
			Fire2E3 = true;
		}
		
	}
	
	// SHOOT SOUND
	
	void Cannon () {
		
		if (Health2E > 0 && PlayerPrefs.GetInt("Sound") == 1) {
			audio.Play();
		}
		
	}	
	
	void LowerCount () {
		S2E.tag = "Untagged";
		
	}
	
	void ShipEcount () {
		
		PlayerPrefs.SetInt("TankShips", PlayerPrefs.GetInt("TankShips") + 1);;
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
		
	}
	
	void InkedCount () {
		
		S2E.tag = "Inked";
		Ship2E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
		
	}
}
