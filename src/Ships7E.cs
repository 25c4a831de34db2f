/*
 * Runs one enemy ship through a sortie. Ship7EGo sets five health and schedules fire animations
 * and cannon sounds from 10.5 s, and Update copies the bool flags into animator parameters each
 * frame. Each Arm7 contact costs one health and flashes red. The fifth sinks the ship, adds to the
 * TankShips and ShipCount prefs and calls Ship7EEnd, while a Nuke contact inks it at once. Timers
 * find methods by name, so a renamed method loses its timer.
 */
using UnityEngine;

public class Ships7E : MonoBehaviour {
	public Animator animShip7E;
	public Animator animFire7E1;
	public Animator animFire7E2;
	public Animator animFire7E3;
	public int Health7E = 5;
	public Swipe Arm7;
	public GameObject S7E;
	public bool Ship7E;
	public bool Fire7E1;
	public bool Fire7E2;
	public bool Fire7E3;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;
	void Start () {
		AudioSource[] All = GetComponents<AudioSource>();
		// Indexes 1 to 3 must exist, so the object needs at least four AudioSource components in
		// this order; Cannon plays through the audio shorthand instead.
		Inked = All[1];
		WoodHit = All[2];
		Smashed = All[3];
	}
	void Update () {
		animShip7E.SetBool("Ship7E", Ship7E);
		animFire7E1.SetBool("Fire7E1", Fire7E1);
		animFire7E2.SetBool("Fire7E2", Fire7E2);
		animFire7E3.SetBool("Fire7E3", Fire7E3);
	}
	public void Ship7EGo () {
		Ship7E = true;
		// Undoes what a previous sinking changed (health, frozen speed, red or black tint,
		// disabled collider), so the same object can sail again.
		Health7E = 5;
		animShip7E.speed = 1;
		S7E.renderer.material.color = Color.white;
		S7E.collider2D.enabled = true;
		Invoke("Fire7E1Go", 10.5f);
		Invoke("Fire7E2Go", 11.0f);
		Invoke("Fire7E3Go", 11.5f);
		// Three repeating calls to the same method, so the cannon sound plays three times per 2.65
		// second cycle, offset by half a second. Ship7EEnd cancels them; the health check in Cannon
		// mutes them after sinking.
		CancelInvoke("Cannon");
		InvokeRepeating("Cannon", 10.5f, 2.65f);
		InvokeRepeating("Cannon", 11.0f, 2.65f);
		InvokeRepeating("Cannon", 11.5f, 2.65f);
	}
	public void Ship7EEnd () {
		Ship7E = false;
		CancelInvoke("Cannon");
		Invoke("LowerCount", 0.1f);
	}
	public void Ship7EHit1 () {
		// Keeping the collider off for the 0.2 s until Ship7EHit2 stops one swipe contact from
		// counting as several hits.
		S7E.collider2D.enabled = false;
		S7E.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt("Sound") == 1){
			WoodHit.Play();
		}
	}
	public void Ship7EHit2 () {
		S7E.collider2D.enabled = true;
		S7E.renderer.material.color = Color.white;
	}
	public void Ship7EDead1 () {
		S7E.renderer.enabled = false;
	}
	public void Ship7EDead2 () {
		S7E.renderer.material.color = Color.red;
		S7E.renderer.enabled = true;
	}
	public void Ship7EInked1 () {
		S7E.renderer.enabled = false;
	}
	public void Ship7EInked2 () {
		S7E.renderer.material.color = Color.black;
		S7E.renderer.enabled = true;
	}
	public void OnCollisionEnter2D (Collision2D Col) {
		// Example: from 5, five Arm7 hits give 4, 3, 2, 1 and 0; only the fifth sinks the ship,
		// and the > 0 guard ignores later contacts.
		if (Col.gameObject.name == "Arm7" && Health7E > 0) {
			Health7E = Health7E - 1;
			Invoke("Ship7EHit1", 0);
			Invoke("Ship7EHit2", 0.2f);
			if (Health7E == 0) {
				if (PlayerPrefs.GetInt("Sound") == 1){
					Smashed.Play();
				}
				animShip7E.speed = 0;
				Fire7E1 = false;
				Fire7E2 = false;
				Fire7E3 = false;
				// Dead1 and Dead2 alternate every 0.1 s, blinking three times and ending visible
				// and red, which also covers the white from Ship7EHit2 at 0.2 s.
				Invoke("Ship7EDead1",0);
				Invoke("Ship7EDead2",0.1f);
				Invoke("Ship7EDead1",0.2f);
				Invoke("Ship7EDead2",0.3f);
				Invoke("Ship7EDead1",0.4f);
				Invoke("Ship7EDead2",0.5f);
				Invoke("ShipEcount",0.6f);
				Invoke("Ship7EEnd", 0.6f);
			}
		}
		if (Col.gameObject.name == "Nuke" && Health7E > 0) {
			if (PlayerPrefs.GetInt("Sound") == 1){
				Inked.Play();
			}
			// Zero health keeps pending Fire7E*Go calls from raising flags; this branch skips
			// Ship7EEnd, and InkedCount clears Ship7E itself.
			Health7E = 0;
			animShip7E.speed = 0;
			Fire7E1 = false;
			Fire7E2 = false;
			Fire7E3 = false;
			Invoke("Ship7EInked1",0);
			Invoke("Ship7EInked2",0.1f);
			Invoke("Ship7EInked1",0.2f);
			Invoke("Ship7EInked2",0.3f);
			Invoke("Ship7EInked1",0.4f);
			Invoke("Ship7EInked2",0.5f);
			Invoke("InkedCount", 0.6f);
		}
	}
	void Fire7E1Go () {
		// A ship sunk before 10.5 s never starts firing.
		if (Health7E > 0) {
			Fire7E1 = true;
		}
	}
	void Fire7E2Go () {
		if (Health7E > 0) {
			Fire7E2 = true;
		}
	}
	void Fire7E3Go () {
		if (Health7E > 0) {
			Fire7E3 = true;
		}
	}
	void Cannon () {
		if (Health7E > 0) {
			if (PlayerPrefs.GetInt("Sound") == 1) {
				audio.Play();
			}
		}
	}
	void LowerCount () {
		S7E.tag = "Untagged";
	}
	void ShipEcount () {
		PlayerPrefs.SetInt("TankShips", PlayerPrefs.GetInt("TankShips") + 1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
	}
	void InkedCount () {
		S7E.tag = "Inked";
		Ship7E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
