/*
 * Runs one enemy ship. Ship3EGo resets it to five health, OnCollisionEnter2D takes damage from
 * Arm3 or the Nuke, and timed Invoke calls play the hit, sink and ink flashes. Every frame, Update
 * pushes the Ship3E and Fire3E bools into their Animators. Health3E is checked by the delayed fire
 * and cannon callbacks, so a sunk ship stays quiet. Sinks and inkings add to PlayerPrefs counters.
 */
using UnityEngine;

public class Ships3E : MonoBehaviour {
	
	public Animator animShip3E;
	public Animator animFire3E1;
	public Animator animFire3E2;
	public Animator animFire3E3;
	
	public Swipe Arm3;
	
	public GameObject S3E;
	
	public bool Ship3E;
	public bool Fire3E1;
	public bool Fire3E2;
	public bool Fire3E3;
	
	public Counter Counter;
	
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	public int Health3E = 5;
	
	void Start() {
		
		// Slots 1 to 3 become the ink, hit and smash sounds; fewer than four AudioSources on the
		// object would fail here.
		AudioSource[] audios = GetComponents<AudioSource>();
        	
        Inked = audios[1];
        WoodHit = audios[2];
        Smashed = audios[3];

	}
	
	void Update () {
		
		/* ANIMATION BOOLS */
		
		animShip3E.SetBool("Ship3E", Ship3E);
		animFire3E1.SetBool("Fire3E1", Fire3E1);
		animFire3E2.SetBool("Fire3E2", Fire3E2);
		animFire3E3.SetBool("Fire3E3", Fire3E3);
		
	}
	
	public void Ship3EGo () {
		
		Ship3E = true;
		Health3E = 5;
		animShip3E.speed = 1;
		S3E.renderer.material.color = Color.white;
		S3E.collider2D.enabled = true;
		Invoke("Fire3E1Go", 10.5f);
		Invoke("Fire3E2Go", 11f);
		Invoke("Fire3E3Go", 11.5f);
		// Cancelling first keeps a restarted ship from stacking extra cannon repeats. The three
		// new ones begin at 10.5, 11 and 11.5 s and repeat every 2.65 s.
		CancelInvoke("Cannon");
		InvokeRepeating("Cannon", 10.5f, 2.65f);
		InvokeRepeating("Cannon", 11f, 2.65f);
		InvokeRepeating("Cannon", 11.5f, 2.65f);
		
	}
	
	public void Ship3EEnd () {
		
		Ship3E = false;
		CancelInvoke("Cannon");
		Invoke("LowerCount", 0.1f);
		
	}
	
	public void Ship3EHit1 () {
		
		// The collider is off until Ship3EHit2 runs 0.2 s later, so a lingering contact cannot
		// take two points.
		S3E.collider2D.enabled = false;
		S3E.renderer.material.color = Color.red;

		if (PlayerPrefs.GetInt("Sound") == 1) {
			WoodHit.Play();
		}
	}
	
	public void Ship3EHit2 () {
		
		S3E.collider2D.enabled = true;
		S3E.renderer.material.color = Color.white;
		
	}
	
	public void Ship3EDead1 () {
		
		S3E.renderer.enabled = false;

	}
	
	public void Ship3EDead2 () {
		
		S3E.renderer.material.color = Color.red;
		S3E.renderer.enabled = true;
		
	}
	
	public void Ship3EInked1 () {
		
		S3E.renderer.enabled = false;

	}
	
	public void Ship3EInked2 () {
		
		S3E.renderer.material.color = Color.black;
		S3E.renderer.enabled = true;
		
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {

		if (Col.gameObject.name == "Arm3" && Health3E > 0) {
			Health3E--;			
			Invoke("Ship3EHit1", 0);
			Invoke("Ship3EHit2", 0.2f);
			// Health3E reaches 0 on the fifth Arm3 hit, counting from the 5 set in Ship3EGo.
			if (Health3E == 0) {
				
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Smashed.Play();
				}
				animShip3E.speed = 0;
				Fire3E1 = false;
				Fire3E2 = false;
				Fire3E3 = false;
				Invoke("Ship3EDead1", 0f);
				// Hide at 0, 0.2 and 0.4 s and show red at 0.1, 0.3 and 0.5 s; then count the sink
				// and end the run at 0.6 s.
				Invoke("Ship3EDead2", 0.1f);
				Invoke("Ship3EDead1", 0.2f);
				Invoke("Ship3EDead2", 0.3f);
				Invoke("Ship3EDead1", 0.4f);
				Invoke("Ship3EDead2", 0.5f);
				Invoke("ShipEcount", 0.6f);
				Invoke("Ship3EEnd", 0.6f);
			}
		}

		if (Col.gameObject.name == "Nuke" && Health3E > 0) {
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play();
			}
			// Zero health makes the Fire and Cannon callbacks do nothing and ignores later
			// contacts. Here InkedCount, not Ship3EEnd, clears Ship3E.
			Health3E = 0;
			animShip3E.speed = 0;
			Fire3E1 = false;
			Fire3E2 = false;
			Fire3E3 = false;
			Invoke("Ship3EInked1", 0);
			Invoke("Ship3EInked2", 0.1f);
			Invoke("Ship3EInked1", 0.2f);
			Invoke("Ship3EInked2", 0.3f);
			Invoke("Ship3EInked1", 0.4f);
			Invoke("Ship3EInked2", 0.5f);
			Invoke("InkedCount", 0.6f);
			
		}
	}
	
	void Fire3E1Go () {
		if (Health3E > 0) {
			Fire3E1 = true;
		}
		
	}
	
	void Fire3E2Go () {
		if (Health3E > 0) {
			Fire3E2 = true;
		}
		
	}
	
	void Fire3E3Go () {
		if (Health3E > 0) {
			Fire3E3 = true;
		}
		
	}
	
	// SHOOT SOUND
	
	void Cannon () {
		
		if (Health3E > 0 && PlayerPrefs.GetInt("Sound") == 1) {
			audio.Play();
		}
		
	}	
	
	void LowerCount () {
		S3E.tag = "Untagged";
		
	}
	
	void ShipEcount () {
		
		PlayerPrefs.SetInt("TankShips", PlayerPrefs.GetInt("TankShips") + 1);;
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
		
	}
	
	void InkedCount () {
		
		S3E.tag = "Inked";
		Ship3E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
		
	}
}
