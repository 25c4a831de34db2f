/*
 * Runs one enemy ship. Ship5EGo resets its health and schedules fire and cannon timers. Collisions
 * with Arm5 deal one point of damage each, while the Nuke inks the ship at once. Update mirrors
 * the Ship5E and Fire5E bools into Animators every frame. Health5E is shared by the collision
 * handler and every delayed callback; at 0 the fire and sound callbacks do nothing. Results go to
 * PlayerPrefs counts.
 */
using UnityEngine;

public class Ships5E : MonoBehaviour {
	
	public Animator animShip5E;
	public Animator animFire5E1;
	public Animator animFire5E2;
	public Animator animFire5E3;
	
	public Swipe Arm5;
	
	public GameObject S5E;
	
	public bool Ship5E;
	public bool Fire5E1;
	public bool Fire5E2;
	public bool Fire5E3;
	
	public Counter Counter;
	
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	public int Health5E = 5;
	
	void Start() {
		
		// Uses components 1 to 3, so four or more AudioSources are required.
		AudioSource[] audios = GetComponents<AudioSource>();
        	
        Inked = audios[1];
        WoodHit = audios[2];
        Smashed = audios[3];

	}
	
	void Update () {
		
		/* ANIMATION BOOLS */
		
		animShip5E.SetBool("Ship5E", Ship5E);
		animFire5E1.SetBool("Fire5E1", Fire5E1);
		animFire5E2.SetBool("Fire5E2", Fire5E2);
		animFire5E3.SetBool("Fire5E3", Fire5E3);
		
	}
	
	public void Ship5EGo () {
		
		Ship5E = true;
		Health5E = 5;
		animShip5E.speed = 1;
		S5E.renderer.material.color = Color.white;
		S5E.collider2D.enabled = true;
		Invoke("Fire5E1Go", 10.5f);
		Invoke("Fire5E2Go", 11f);
		Invoke("Fire5E3Go", 11.5f);
		// Cancelling before the three InvokeRepeating calls keeps restarts from piling up cannon
		// timers. The new timers start at 10.5, 11 and 11.5 s, each repeating every 2.65 s.
		CancelInvoke("Cannon");
		InvokeRepeating("Cannon", 10.5f, 2.65f);
		InvokeRepeating("Cannon", 11f, 2.65f);
		InvokeRepeating("Cannon", 11.5f, 2.65f);
		
	}
	
	public void Ship5EEnd () {
		
		Ship5E = false;
		CancelInvoke("Cannon");
		Invoke("LowerCount", 0.1f);
		
	}
	
	public void Ship5EHit1 () {
		
		// With the collider off until Ship5EHit2 at 0.2 s, one contact lowers health only once.
		S5E.collider2D.enabled = false;
		S5E.renderer.material.color = Color.red;

		if (PlayerPrefs.GetInt("Sound") == 1) {
			WoodHit.Play();
		}
	}
	
	public void Ship5EHit2 () {
		
		S5E.collider2D.enabled = true;
		S5E.renderer.material.color = Color.white;
		
	}
	
	public void Ship5EDead1 () {
		
		S5E.renderer.enabled = false;

	}
	
	public void Ship5EDead2 () {
		
		S5E.renderer.material.color = Color.red;
		S5E.renderer.enabled = true;
		
	}
	
	public void Ship5EInked1 () {
		
		S5E.renderer.enabled = false;

	}
	
	public void Ship5EInked2 () {
		
		S5E.renderer.material.color = Color.black;
		S5E.renderer.enabled = true;
		
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {

		if (Col.gameObject.name == "Arm5" && Health5E > 0) {
			Health5E--;			
			Invoke("Ship5EHit1", 0);
			Invoke("Ship5EHit2", 0.2f);
			// Reached on the fifth Arm5 hit after Ship5EGo set health to 5.
			if (Health5E == 0) {
				
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Smashed.Play();
				}
				animShip5E.speed = 0;
				Fire5E1 = false;
				Fire5E2 = false;
				Fire5E3 = false;
				Invoke("Ship5EDead1", 0f);
				// Alternate hide and red-show calls every 0.1 s, then tally the sink and end the
				// run at 0.6 s.
				Invoke("Ship5EDead2", 0.1f);
				Invoke("Ship5EDead1", 0.2f);
				Invoke("Ship5EDead2", 0.3f);
				Invoke("Ship5EDead1", 0.4f);
				Invoke("Ship5EDead2", 0.5f);
				Invoke("ShipEcount", 0.6f);
				Invoke("Ship5EEnd", 0.6f);
			}
		}

		if (Col.gameObject.name == "Nuke" && Health5E > 0) {
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play();
			}
			// With health at 0, later contacts are ignored and the scheduled Fire and Cannon
			// callbacks do nothing. InkedCount clears Ship5E, and Ship5EEnd is not called.
			Health5E = 0;
			animShip5E.speed = 0;
			Fire5E1 = false;
			Fire5E2 = false;
			Fire5E3 = false;
			Invoke("Ship5EInked1", 0);
			Invoke("Ship5EInked2", 0.1f);
			Invoke("Ship5EInked1", 0.2f);
			Invoke("Ship5EInked2", 0.3f);
			Invoke("Ship5EInked1", 0.4f);
			Invoke("Ship5EInked2", 0.5f);
			Invoke("InkedCount", 0.6f);
			
		}
	}
	
	void Fire5E1Go () {
		if (Health5E > 0) {
			Fire5E1 = true;
		}
		
	}
	
	void Fire5E2Go () {
		if (Health5E > 0) {
			Fire5E2 = true;
		}
		
	}
	
	void Fire5E3Go () {
		if (Health5E > 0) {
			Fire5E3 = true;
		}
		
	}
	
	// SHOOT SOUND
	
	void Cannon () {
		
		if (Health5E > 0 && PlayerPrefs.GetInt("Sound") == 1) {
			audio.Play();
		}
		
	}	
	
	void LowerCount () {
		S5E.tag = "Untagged";
		
	}
	
	void ShipEcount () {
		
		PlayerPrefs.SetInt("TankShips", PlayerPrefs.GetInt("TankShips") + 1);;
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
		
	}
	
	void InkedCount () {
		
		S5E.tag = "Inked";
		Ship5E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
		
	}
}
