/*
 * Runs one enemy ship, like its siblings, with two differences. Its collider only turns on 4.58 s
 * after Ship4EGo. A Nuke contact starts the ink effect only if the Nuke's collider is still
 * enabled 0.2 s later. Update copies the public bools into Animator parameters every frame, and
 * timed Invoke calls drive the flashes, fire flags and cannon sounds. Health4E starts at 5, and
 * Arm4 contacts lower it. The delayed fire and sound callbacks check it. Sinks and inkings
 * increment PlayerPrefs counters.
 */
using UnityEngine;

public class Ships4E : MonoBehaviour {
	
	public Animator animShip4E;
	public Animator animFire4E1;
	public Animator animFire4E2;
	public Animator animFire4E3;
	
	public Swipe Arm4;
	
	public GameObject S4E;
	
	public bool Ship4E;
	public bool Fire4E1;
	public bool Fire4E2;
	public bool Fire4E3;
	
	public Counter Counter;
	
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	public int Health4E = 5;
	
	void Start() {
		
		// Index 3 is read, so at least four AudioSource components must be on this object.
		AudioSource[] audios = GetComponents<AudioSource>();
        	
        Inked = audios[1];
        WoodHit = audios[2];
        Smashed = audios[3];

	}
	
	void Update () {
		
		/* ANIMATION BOOLS */
		
		animShip4E.SetBool("Ship4E", Ship4E);
		animFire4E1.SetBool("Fire4E1", Fire4E1);
		animFire4E2.SetBool("Fire4E2", Fire4E2);
		animFire4E3.SetBool("Fire4E3", Fire4E3);
		
	}
	
	public void Ship4EGo () {
		
		Ship4E = true;
		Health4E = 5;
		animShip4E.speed = 1;
		S4E.renderer.material.color = Color.white;
		// The ship cannot be hit until Collider runs at 4.58 s.
		S4E.collider2D.enabled = false;
		Invoke("Collider", 4.58f);
		Invoke("Fire4E1Go", 10.5f);
		Invoke("Fire4E2Go", 11f);
		Invoke("Fire4E3Go", 11.5f);
		// Clears repeats left by an earlier run, then starts three cannon timers matching the fire
		// times, each repeating every 2.65 s.
		CancelInvoke("Cannon");
		InvokeRepeating("Cannon", 10.5f, 2.65f);
		InvokeRepeating("Cannon", 11f, 2.65f);
		InvokeRepeating("Cannon", 11.5f, 2.65f);
		
	}
	
	public void Ship4EEnd () {
		
		Ship4E = false;
		Invoke("LowerCount", 0.1f);
		CancelInvoke("Cannon");
		
	}
	
	public void Ship4EHit1 () {
		
		// The collider is disabled for the 0.2 s until Ship4EHit2, so a single contact lowers
		// health once.
		S4E.collider2D.enabled = false;
		S4E.renderer.material.color = Color.red;

		if (PlayerPrefs.GetInt("Sound") == 1) {
			WoodHit.Play();
		}
	}
	
	public void Ship4EHit2 () {
		
		S4E.collider2D.enabled = true;
		S4E.renderer.material.color = Color.white;
		
	}
	
	public void Ship4EDead1 () {
		
		S4E.renderer.enabled = false;

	}
	
	public void Ship4EDead2 () {
		
		S4E.renderer.material.color = Color.red;
		S4E.renderer.enabled = true;
		
	}
	
	public void Ship4EInked1 () {
		
		S4E.renderer.enabled = false;

	}
	
	public void Ship4EInked2 () {
		
		S4E.renderer.material.color = Color.black;
		S4E.renderer.enabled = true;
		
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {

		if (Col.gameObject.name == "Arm4" && Health4E > 0) {
			Health4E--;			
			Invoke("Ship4EHit1", 0);
			Invoke("Ship4EHit2", 0.2f);
			// Five Arm4 hits take Health4E from 5 to 0 and start the sink sequence.
			if (Health4E == 0) {
				
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Smashed.Play();
				}
				animShip4E.speed = 0;
				Fire4E1 = false;
				Fire4E2 = false;
				Fire4E3 = false;
				Invoke("Ship4EDead1", 0f);
				Invoke("Ship4EDead2", 0.1f);
				Invoke("Ship4EDead1", 0.2f);
				Invoke("Ship4EDead2", 0.3f);
				Invoke("Ship4EDead1", 0.4f);
				Invoke("Ship4EDead2", 0.5f);
				Invoke("ShipEcount", 0.6f);
				Invoke("Ship4EEnd", 0.6f);
			}
		}

		// The Nuke contact only schedules InkDelay; the ink effect is decided there.
		if (Col.gameObject.name == "Nuke" && GameObject.Find("Nuke").collider2D.enabled == true) {
			Invoke("InkDelay", 0.2f);
			
		}
	}
	
	void InkDelay () {
		
		// Three conditions must hold after the 0.2 s wait: the Nuke collider is still on, the
		// animation is still running, and the ship is still active. A speed of 0 means a sink or
		// inking has already begun.
		if (GameObject.Find("Nuke").collider2D.enabled == true && animShip4E.speed == 1 && Ship4E == true) {
			Health4E = 0;
			// Freezing the animation makes later InkDelay calls fail their speed check.
			animShip4E.speed = 0;
			Fire4E1 = false;
			Fire4E2 = false;
			Fire4E3 = false;
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play();
			}
			Invoke("Ship4EInked1", 0);
			Invoke("Ship4EInked2", 0.1f);
			Invoke("Ship4EInked1", 0.2f);
			Invoke("Ship4EInked2", 0.3f);
			Invoke("Ship4EInked1", 0.4f);
			Invoke("Ship4EInked2", 0.5f);
			Invoke("InkedCount", 0.6f);
		}
		
	}
	
	void Fire4E1Go () {
		if (Health4E > 0) {
			Fire4E1 = true;
		}
		
	}
	
	void Fire4E2Go () {
		if (Health4E > 0) {
			Fire4E2 = true;
		}
		
	}
	
	void Fire4E3Go () {
		if (Health4E > 0) {
			Fire4E3 = true;
		}
		
	}
	
	void Collider () {
		
		S4E.collider2D.enabled = true;
		
	}
	
	// SHOOT SOUND
	
	void Cannon () {
		
		if (Health4E > 0 && PlayerPrefs.GetInt("Sound") == 1) {
			audio.Play();
		}
		
	}	
	
	void LowerCount () {
		S4E.tag = "Untagged";
		
	}
	
	void ShipEcount () {
		
		PlayerPrefs.SetInt("TankShips", PlayerPrefs.GetInt("TankShips") + 1);;
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
		
	}
	
	void InkedCount () {
		
		S4E.tag = "Inked";
		Ship4E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
		
	}
}
