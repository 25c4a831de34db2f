/*
 * Runs a second enemy ship with the same sortie, hit, sinking and scoring flow as Ships7E, driven
 * by Ship8EGo, Arm8 contacts and Health8E. It differs in two places: the collider stays off for
 * the first 4.58 s of a sortie, and a Nuke contact only inks the ship if the Nuke collider is
 * still enabled 0.2 s later, checked in InkDelay. Timer strings must match method names.
 */
using UnityEngine;

public class Ships8E : MonoBehaviour {
	public Animator animShip8E;
	public Animator animFire8E1;
	public Animator animFire8E2;
	public Animator animFire8E3;
	public int Health8E = 5;
	public Swipe Arm8;
	public GameObject S8E;
	public bool Ship8E;
	public bool Fire8E1;
	public bool Fire8E2;
	public bool Fire8E3;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;
	void Start () {
		AudioSource[] All = GetComponents<AudioSource>();
		// Needs at least four AudioSource components; slots 1 to 3 have fixed roles, and Cannon
		// plays through the audio shorthand.
		Inked = All[1];
		WoodHit = All[2];
		Smashed = All[3];
	}
	void Update () {
		animShip8E.SetBool("Ship8E", Ship8E);
		animFire8E1.SetBool("Fire8E1", Fire8E1);
		animFire8E2.SetBool("Fire8E2", Fire8E2);
		animFire8E3.SetBool("Fire8E3", Fire8E3);
	}
	public void Ship8EGo () {
		Ship8E = true;
		Health8E = 5;
		animShip8E.speed = 1;
		S8E.renderer.material.color = Color.white;
		// Starts untouchable; Collider turns the collider on 4.58 s in, so earlier Arm8 contacts
		// raise no collision.
		S8E.collider2D.enabled = false;
		Invoke("Collider", 4.58f);
		Invoke("Fire8E1Go", 10.5f);
		Invoke("Fire8E2Go", 11.0f);
		Invoke("Fire8E3Go", 11.5f);
		CancelInvoke("Cannon");
		// Three repeats half a second apart, each every 2.65 s; the CancelInvoke first keeps an
		// earlier sortie's repeats from piling up.
		InvokeRepeating("Cannon", 10.5f, 2.65f);
		InvokeRepeating("Cannon", 11.0f, 2.65f);
		InvokeRepeating("Cannon", 11.5f, 2.65f);
	}
	public void Ship8EEnd () {
		Ship8E = false;
		CancelInvoke("Cannon");
		Invoke("LowerCount", 0.1f);
	}
	public void Ship8EHit1 () {
		S8E.collider2D.enabled = false;
		S8E.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt("Sound") == 1){
			WoodHit.Play();
		}
	}
	public void Ship8EHit2 () {
		S8E.collider2D.enabled = true;
		S8E.renderer.material.color = Color.white;
	}
	public void Ship8EDead1 () {
		S8E.renderer.enabled = false;
	}
	public void Ship8EDead2 () {
		S8E.renderer.material.color = Color.red;
		S8E.renderer.enabled = true;
	}
	public void Ship8EInked1 () {
		S8E.renderer.enabled = false;
	}
	public void Ship8EInked2 () {
		S8E.renderer.material.color = Color.black;
		S8E.renderer.enabled = true;
	}
	public void OnCollisionEnter2D (Collision2D Col) {
		if (Col.gameObject.name == "Arm8" && Health8E > 0) {
			// From 5, the fifth hit reaches 0 and sinks the ship: it blinks red until 0.5 s, then
			// is counted and ended at 0.6 s.
			Health8E = Health8E - 1;
			Invoke("Ship8EHit1", 0);
			Invoke("Ship8EHit2", 0.2f);
			if (Health8E == 0) {
				if (PlayerPrefs.GetInt("Sound") == 1){
					Smashed.Play();
				}
				animShip8E.speed = 0;
				Fire8E1 = false;
				Fire8E2 = false;
				Fire8E3 = false;
				Invoke("Ship8EDead1",0);
				Invoke("Ship8EDead2",0.1f);
				Invoke("Ship8EDead1",0.2f);
				Invoke("Ship8EDead2",0.3f);
				Invoke("Ship8EDead1",0.4f);
				Invoke("Ship8EDead2",0.5f);
				Invoke("ShipEcount",0.6f);
				Invoke("Ship8EEnd", 0.6f);
			}
		}
		if (Col.gameObject.name == "Nuke" && GameObject.Find("Nuke").collider2D.enabled) {
			// The 0.2 s wait lets a Nuke whose collider is switched off in that window leave the
			// ship alone.
			Invoke("InkDelay", 0.2f);
		}
	}
	void InkDelay () {
		// Speed 1 and Ship8E together hold only for a ship still afloat in a sortie, so a sunk or
		// inked ship is never inked twice.
		if (GameObject.Find("Nuke").collider2D.enabled && animShip8E.speed == 1 && Ship8E) {
			Health8E = 0;
			animShip8E.speed = 0;
			Fire8E1 = false;
			Fire8E2 = false;
			Fire8E3 = false;
			if (PlayerPrefs.GetInt("Sound") == 1){
				Inked.Play();
			}
			Invoke("Ship8EInked1",0);
			Invoke("Ship8EInked2",0.1f);
			Invoke("Ship8EInked1",0.2f);
			Invoke("Ship8EInked2",0.3f);
			Invoke("Ship8EInked1",0.4f);
			Invoke("Ship8EInked2",0.5f);
			Invoke("InkedCount", 0.6f);
		}
	}
	void Fire8E1Go () {
		if (Health8E > 0) {
			Fire8E1 = true;
		}
	}
	void Fire8E2Go () {
		if (Health8E > 0) {
			Fire8E2 = true;
		}
	}
	void Fire8E3Go () {
		if (Health8E > 0) {
			Fire8E3 = true;
		}
	}
	void Collider () {
		S8E.collider2D.enabled = true;
	}
	void Cannon () {
		if (Health8E > 0) {
			if (PlayerPrefs.GetInt("Sound") == 1) {
				audio.Play();
			}
		}
	}
	void LowerCount () {
		S8E.tag = "Untagged";
	}
	void ShipEcount () {
		PlayerPrefs.SetInt("TankShips", PlayerPrefs.GetInt("TankShips") + 1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
	}
	void InkedCount () {
		S8E.tag = "Inked";
		Ship8E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
