using UnityEngine;

/// <summary>
/// Runs a one-hit enemy ship with one cannon, which the Arm8 object can smash or a nuke can ink.
/// Ship8DGo arms it, keeps its collider off for 1.5 seconds and starts fire at 4 seconds. Update
/// copies the Ship8D and Fire8D flags into Animator bools each frame. A smash flashes red, then
/// updates SniperShips and ShipCount and calls Ship8DEnd. A nuke is confirmed 0.2 seconds later in
/// InkDelay before the black flashes and InkedCount.
/// </summary>
public class Ships8D : MonoBehaviour {
	public Animator animShip8D;
	public Animator animFire8D;
	public Swipe Arm8;
	public GameObject S8D;
	public bool Ship8D;
	public bool Fire8D;
	public int Health8D;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource Smashed;

	void Start () {
		var audios = GetComponents<AudioSource>();
		Inked = audios[1];
		Smashed = audios[2];
	}
	
	void Update () {
		animShip8D.SetBool ("Ship8D", Ship8D);
		animFire8D.SetBool ("Fire8D", Fire8D);
	}

	public void Ship8DGo () {
		Ship8D = true;
		Health8D = 1;
		animShip8D.speed = 1;
		S8D.renderer.material.color = Color.white;
		// Collider re-enables this 1.5 seconds later, so no collision registers during the ship's
		// opening.
		S8D.collider2D.enabled = false;
		Invoke ("Collider", 1.5f);
		Invoke ("Fire8DGo", 4);
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 4f, 1.96f);
	}

	public void Ship8DEnd () {
		Ship8D = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}

	public void Ship8DHit1 () {
		S8D.collider2D.enabled = false;
		S8D.renderer.material.color = Color.red;
	}

	public void Ship8DHit2 () {
		S8D.collider2D.enabled = true;
		S8D.renderer.material.color = Color.white;
	}

	public void Ship8DDead1 () {
		S8D.renderer.enabled = false;
	}

	public void Ship8DDead2 () {
		S8D.renderer.material.color = Color.red;
		S8D.renderer.enabled = true;
	}

	public void Ship8DInked1 () {
		// The ink flashes hold the collider off as well, which the smash flashes do not.
		S8D.collider2D.enabled = false;
		S8D.renderer.enabled = false;
	}
	
	public void Ship8DInked2 () {
		S8D.renderer.material.color = Color.black;
		S8D.renderer.enabled = true;
	}

	public void OnCollisionEnter2D (Collision2D Col){
		// One arm hit kills the ship, and once Health8D is 0 further hits are ignored.
		if (Col.gameObject.name == "Arm8" && Health8D > 0) {
			Health8D = 0;
			animShip8D.speed = 0;
			Fire8D = false;
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Smashed.Play ();
			}
			Invoke("Ship8DDead1", 0f);
			Invoke("Ship8DDead2", 0.1f);
			Invoke("Ship8DDead1", 0.2f);
			Invoke("Ship8DDead2", 0.3f);
			Invoke("Ship8DDead1", 0.4f);
			Invoke("Ship8DDead2", 0.5f);
			Invoke("ShipDcount", 0.6f);
			Invoke("Ship8DEnd", 0.6f);
		}
		if (Col.gameObject.name == "Nuke") {
			// The nuke's collider is checked now and again in InkDelay 0.2 seconds later, so a
			// nuke that is switched off within that time inks nothing.
			if (GameObject.Find ("Nuke").collider2D.enabled){
				Invoke("InkDelay", 0.2f);
			}
		}
	}

	void InkDelay () {
		// Speed 1 with Ship8D true means the ship is neither frozen by a smash or ink nor ended,
		// so it is inked at most once.
		if (GameObject.Find ("Nuke").collider2D.enabled && animShip8D.speed == 1f && Ship8D) {
			Health8D = 0;
			animShip8D.speed = 0;
			Fire8D = false;
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play ();
			}
			Invoke("Ship8DInked1", 0f);
			Invoke("Ship8DInked2", 0.1f);
			Invoke("Ship8DInked1", 0.2f);
			Invoke("Ship8DInked2", 0.3f);
			Invoke("Ship8DInked1", 0.4f);
			Invoke("Ship8DInked2", 0.5f);
			Invoke ("InkedCount", 0.6f);
		}
	}
		
	void Fire8DGo () {
		if (Health8D > 0) {
			Fire8D = true;
		}
	}

	void Collider () {
		S8D.collider2D.enabled = true;
	}

	void Cannon () {
		if (Health8D > 0 && PlayerPrefs.GetInt ("Sound") == 1) {
			audio.Play ();
		}
	}
	
	void Fire8DEnd () {
		Fire8D = false;
	}

	void LowerCount () {
		S8D.tag ="Untagged";
	}
	
	void ShipDcount () {
		PlayerPrefs.SetInt ("SniperShips", PlayerPrefs.GetInt ("SniperShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}

	void InkedCount () {
		S8D.tag = "Inked";
		Ship8D = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
