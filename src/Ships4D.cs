/*
 * Runs a one-hit enemy ship with a single cannon, which the Arm4 object can smash or a nuke can
 * ink. Ship4DGo arms it, keeps its collider off for 1.5 seconds and starts fire at 4 seconds.
 * Update copies the Ship4D and Fire4D flags into Animator bools each frame. A smash flashes the
 * ship red, adds to SniperShips and ShipCount, and calls Ship4DEnd. An ink flashes it black, and
 * then InkedCount tags it and adds to InkCount.
 */
using UnityEngine;

public class Ships4D : MonoBehaviour {
	public Animator animShip4D;
	public Animator animFire4D;
	public Swipe Arm4;
	public GameObject S4D;
	public bool Ship4D;
	public bool Fire4D;
	public int Health4D;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource Smashed;

	void Start () {
		var audios = GetComponents<AudioSource>();
		Inked = audios[1];
		Smashed = audios[2];
	}
	
	void Update () {
		animShip4D.SetBool ("Ship4D", Ship4D);
		animFire4D.SetBool ("Fire4D", Fire4D);
	}

	public void Ship4DGo () {
		Ship4D = true;
		Health4D = 1;
		animShip4D.speed = 1;
		S4D.renderer.material.color = Color.white;
		// Collider turns this back on after 1.5 seconds, so the ship registers no collisions
		// during that opening.
		S4D.collider2D.enabled = false;
		Invoke ("Collider", 1.5f);
		Invoke ("Fire4DGo", 4);
		// The cannon sound repeats every 1.96 seconds from 4 seconds on until Ship4DEnd cancels
		// it; Cannon stays silent while Health4D is 0.
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 4f, 1.96f);
	}

	public void Ship4DEnd () {
		Ship4D = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}

	public void Ship4DHit1 () {
		S4D.collider2D.enabled = false;
		S4D.renderer.material.color = Color.red;
	}

	public void Ship4DHit2 () {
		S4D.collider2D.enabled = true;
		S4D.renderer.material.color = Color.white;
	}

	public void Ship4DDead1 () {
		S4D.renderer.enabled = false;
	}

	public void Ship4DDead2 () {
		S4D.renderer.material.color = Color.red;
		S4D.renderer.enabled = true;
	}

	public void Ship4DInked1 () {
		// The ink flashes also keep the collider off, which the smash flashes do not.
		S4D.collider2D.enabled = false;
		S4D.renderer.enabled = false;
	}
	
	public void Ship4DInked2 () {
		S4D.renderer.material.color = Color.black;
		S4D.renderer.enabled = true;
	}

	public void OnCollisionEnter2D (Collision2D Col){
		// One arm hit is enough, and Health4D above 0 is the only guard, so hits after death are
		// ignored.
		if (Col.gameObject.name == "Arm4" && Health4D > 0) {
			Health4D = 0;
			animShip4D.speed = 0;
			Fire4D = false;
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Smashed.Play ();
			}
			Invoke("Ship4DDead1", 0f);
			Invoke("Ship4DDead2", 0.1f);
			Invoke("Ship4DDead1", 0.2f);
			Invoke("Ship4DDead2", 0.3f);
			Invoke("Ship4DDead1", 0.4f);
			Invoke("Ship4DDead2", 0.5f);
			Invoke("ShipDcount", 0.6f);
			Invoke("Ship4DEnd", 0.6f);
		}
		if (Col.gameObject.name == "Nuke") {
			// The nuke's collider is checked now and again in InkDelay 0.2 seconds later, so the
			// ink happens only if the nuke stays active that long.
			if (GameObject.Find ("Nuke").collider2D.enabled){
				Invoke("InkDelay", 0.2f);
			}
		}
	}

	void InkDelay () {
		// An animation speed of 1 with Ship4D true means the ship has not been frozen by a smash
		// or ink and has not ended.
		if (GameObject.Find ("Nuke").collider2D.enabled && animShip4D.speed == 1f && Ship4D) {
			Health4D = 0;
			animShip4D.speed = 0;
			Fire4D = false;
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play ();
			}
			Invoke("Ship4DInked1", 0f);
			Invoke("Ship4DInked2", 0.1f);
			Invoke("Ship4DInked1", 0.2f);
			Invoke("Ship4DInked2", 0.3f);
			Invoke("Ship4DInked1", 0.4f);
			Invoke("Ship4DInked2", 0.5f);
			Invoke ("InkedCount", 0.6f);
		}
	}
		
	void Fire4DGo () {
		if (Health4D > 0) {
			Fire4D = true;
		}
	}

	void Collider () {
		S4D.collider2D.enabled = true;
	}

	void Cannon () {
		if (Health4D > 0 && PlayerPrefs.GetInt ("Sound") == 1) {
			audio.Play ();
		}
	}
	
	void Fire4DEnd () {
		Fire4D = false;
	}

	void LowerCount () {
		S4D.tag ="Untagged";
	}
	
	void ShipDcount () {
		PlayerPrefs.SetInt ("SniperShips", PlayerPrefs.GetInt ("SniperShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}

	void InkedCount () {
		S4D.tag = "Inked";
		Ship4D = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
