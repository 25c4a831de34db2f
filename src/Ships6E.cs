/*
 * Runs one enemy ship. Ship6EGo starts a run, OnCollisionEnter2D applies Arm6 and Nuke hits, and
 * Invoke delays sequence the visual flashes, fire flags and cannon sounds. Update sends the public
 * bools to their Animators every frame. Health6E, reset to 5 per run, gates every delayed fire and
 * sound callback, so they do nothing once the ship is down. Sink and ink totals are kept in
 * PlayerPrefs.
 */
using UnityEngine;

public class Ships6E : MonoBehaviour {
	
	public Animator animShip6E;
	public Animator animFire6E1;
	public Animator animFire6E2;
	public Animator animFire6E3;
	
	public Swipe Arm6;
	
	public GameObject S6E;
	
	public bool Ship6E;
	public bool Fire6E1;
	public bool Fire6E2;
	public bool Fire6E3;
	
	public Counter Counter;
	
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	public int Health6E = 5;
	
	void Start() {
		
		// Sounds come from slots 1, 2 and 3, so the object needs at least four AudioSources.
		AudioSource[] audios = GetComponents<AudioSource>();
        	
        Inked = audios[1];
        WoodHit = audios[2];
        Smashed = audios[3];

	}
	
	void Update () {
		
		/* ANIMATION BOOLS */
		
		animShip6E.SetBool("Ship6E", Ship6E);
		animFire6E1.SetBool("Fire6E1", Fire6E1);
		animFire6E2.SetBool("Fire6E2", Fire6E2);
		animFire6E3.SetBool("Fire6E3", Fire6E3);
		
	}
	
	public void Ship6EGo () {
		
		Ship6E = true;
		Health6E = 5;
		animShip6E.speed = 1;
		S6E.renderer.material.color = Color.white;
		S6E.collider2D.enabled = true;
		Invoke("Fire6E1Go", 10.5f);
		Invoke("Fire6E2Go", 11f);
		Invoke("Fire6E3Go", 11.5f);
		// Cancelling stops cannon timers from a previous run before three new ones start, at 10.5,
		// 11 and 11.5 s, each repeating every 2.65 s.
		CancelInvoke("Cannon");
		InvokeRepeating("Cannon", 10.5f, 2.65f);
		InvokeRepeating("Cannon", 11f, 2.65f);
		InvokeRepeating("Cannon", 11.5f, 2.65f);
		
	}
	
	public void Ship6EEnd () {
		
		Ship6E = false;
		CancelInvoke("Cannon");
		Invoke("LowerCount", 0.1f);
		
	}
	
	public void Ship6EHit1 () {
		
		// Until Ship6EHit2 restores it 0.2 s later, the disabled collider keeps one contact from
		// counting twice.
		S6E.collider2D.enabled = false;
		S6E.renderer.material.color = Color.red;

		if (PlayerPrefs.GetInt("Sound") == 1) {
			WoodHit.Play();
		}
	}
	
	public void Ship6EHit2 () {
		
		S6E.collider2D.enabled = true;
		S6E.renderer.material.color = Color.white;
		
	}
	
	public void Ship6EDead1 () {
		
		S6E.renderer.enabled = false;

	}
	
	public void Ship6EDead2 () {
		
		S6E.renderer.material.color = Color.red;
		S6E.renderer.enabled = true;
		
	}
	
	public void Ship6EInked1 () {
		
		S6E.renderer.enabled = false;

	}
	
	public void Ship6EInked2 () {
		
		S6E.renderer.material.color = Color.black;
		S6E.renderer.enabled = true;
		
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {

		if (Col.gameObject.name == "Arm6" && Health6E > 0) {
			Health6E--;			
			Invoke("Ship6EHit1", 0);
			Invoke("Ship6EHit2", 0.2f);
			// Example: the fifth Arm6 contact brings health from 1 to 0 and starts the sink
			// sequence.
			if (Health6E == 0) {
				
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Smashed.Play();
				}
				animShip6E.speed = 0;
				Fire6E1 = false;
				Fire6E2 = false;
				Fire6E3 = false;
				Invoke("Ship6EDead1", 0f);
				// The ship blinks red three times at 0.1 s steps; at 0.6 s the sink is counted and
				// Ship6EEnd runs.
				Invoke("Ship6EDead2", 0.1f);
				Invoke("Ship6EDead1", 0.2f);
				Invoke("Ship6EDead2", 0.3f);
				Invoke("Ship6EDead1", 0.4f);
				Invoke("Ship6EDead2", 0.5f);
				Invoke("ShipEcount", 0.6f);
				Invoke("Ship6EEnd", 0.6f);
			}
		}

		if (Col.gameObject.name == "Nuke" && Health6E > 0) {
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play();
			}
			// Zeroing health ignores further contacts and makes the pending Fire and Cannon
			// callbacks do nothing. InkedCount later clears Ship6E without calling Ship6EEnd.
			Health6E = 0;
			animShip6E.speed = 0;
			Fire6E1 = false;
			Fire6E2 = false;
			Fire6E3 = false;
			Invoke("Ship6EInked1", 0);
			Invoke("Ship6EInked2", 0.1f);
			Invoke("Ship6EInked1", 0.2f);
			Invoke("Ship6EInked2", 0.3f);
			Invoke("Ship6EInked1", 0.4f);
			Invoke("Ship6EInked2", 0.5f);
			Invoke("InkedCount", 0.6f);
			
		}
	}
	
	void Fire6E1Go () {
		if (Health6E > 0) {
			Fire6E1 = true;
		}
		
	}
	
	void Fire6E2Go () {
		if (Health6E > 0) {
			Fire6E2 = true;
		}
		
	}
	
	void Fire6E3Go () {
		if (Health6E > 0) {
			Fire6E3 = true;
		}
		
	}
	
	// SHOOT SOUND
	
	void Cannon () {
		
		if (Health6E > 0 && PlayerPrefs.GetInt("Sound") == 1) {
			audio.Play();
		}
		
	}	
	
	void LowerCount () {
		S6E.tag = "Untagged";
		
	}
	
	void ShipEcount () {
		
		PlayerPrefs.SetInt("TankShips", PlayerPrefs.GetInt("TankShips") + 1);;
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
		
	}
	
	void InkedCount () {
		
		S6E.tag = "Inked";
		Ship6E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
		
	}
}
