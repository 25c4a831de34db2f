using UnityEngine;

/// <summary>
/// Runs a one-hit enemy ship with one cannon, which the Arm7 object can smash or a nuke can ink.
/// Ship7DGo enables the collider, sets Fire7D after 4 seconds and repeats the cannon sound every
/// 1.96 seconds. Update copies the Ship7D and Fire7D flags into Animator bools each frame. Both the
/// arm and the nuke paths are guarded by animation speed 1 and Ship7D. A smash ends in ShipDcount
/// and Ship7DEnd, and an ink ends in InkedCount.
/// </summary>
public class Ships7D : MonoBehaviour {
	public Animator animShip7D;
	public Animator animFire7D;
	public Swipe Arm7;
	public GameObject S7D;
	public bool Ship7D;
	public bool Fire7D;
	public int Health7D;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource Smashed;
	
	void Start () {
		var audios = GetComponents<AudioSource>();
		Inked = audios[1];
		Smashed = audios[2];
	}
	
	void Update () {
		animShip7D.SetBool ("Ship7D", Ship7D);
		animFire7D.SetBool ("Fire7D", Fire7D);
	}
	
	public void Ship7DGo () {
		Ship7D = true;
		Health7D = 1;
		animShip7D.speed = 1;
		S7D.renderer.material.color = Color.white;
		S7D.collider2D.enabled = true;
		Invoke ("Fire7DGo", 4);
		// Old repeats are cancelled before new ones start, and Cannon is silent while Health7D is
		// 0.
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 4f, 1.96f);
	}
	
	public void Ship7DEnd () {
		Ship7D = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship7DHit1 () {
		S7D.collider2D.enabled = false;
		S7D.renderer.material.color = Color.red;
	}
	
	public void Ship7DHit2 () {
		S7D.collider2D.enabled = true;
		S7D.renderer.material.color = Color.white;
	}
	
	public void Ship7DDead1 () {
		S7D.renderer.enabled = false;
	}
	
	public void Ship7DDead2 () {
		S7D.renderer.material.color = Color.red;
		S7D.renderer.enabled = true;
	}
	
	public void Ship7DInked1 () {
		S7D.collider2D.enabled = false;
		S7D.renderer.enabled = false;
	}
	
	public void Ship7DInked2 () {
		S7D.renderer.material.color = Color.black;
		S7D.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col){
		// The arm hit is guarded by animation speed and Ship7D rather than by health, so a ship
		// that is already frozen or has ended is skipped.
		if (Col.gameObject.name == "Arm7" && animShip7D.speed == 1f && Ship7D) {
			Health7D = 0;
			animShip7D.speed = 0;
			Fire7D = false;
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Smashed.Play ();
			}
			// The ship is hidden at 0, 0.2 and 0.4 seconds and shown red at 0.1, 0.3 and 0.5
			// before scoring at 0.6.
			Invoke("Ship7DDead1", 0f);
			Invoke("Ship7DDead2", 0.1f);
			Invoke("Ship7DDead1", 0.2f);
			Invoke("Ship7DDead2", 0.3f);
			Invoke("Ship7DDead1", 0.4f);
			Invoke("Ship7DDead2", 0.5f);
			Invoke("ShipDcount", 0.6f);
			Invoke("Ship7DEnd", 0.6f);
		}
		if (Col.gameObject.name == "Nuke") {
			if (animShip7D.speed == 1f && Ship7D) {
				Health7D = 0;
				animShip7D.speed = 0;
				Fire7D = false;
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Inked.Play ();
				}
				Invoke("Ship7DInked1", 0f);
				Invoke("Ship7DInked2", 0.1f);
				Invoke("Ship7DInked1", 0.2f);
				Invoke("Ship7DInked2", 0.3f);
				Invoke("Ship7DInked1", 0.4f);
				Invoke("Ship7DInked2", 0.5f);
				// Ship7DEnd is not reached on this path, so the Cannon repeats stay scheduled but
				// silent until the next Ship7DGo.
				Invoke ("InkedCount", 0.6f);
			}
		}
	}
	
	void Fire7DGo () {
		if (Health7D > 0) {
			Fire7D = true;
		}
	}

	void Cannon () {
		if (Health7D > 0 && PlayerPrefs.GetInt ("Sound") == 1) {
			audio.Play ();
		}
	}
	
	void Fire7DEnd () {
		Fire7D = false;
	}
	
	void LowerCount () {
		S7D.tag ="Untagged";
	}
	
	void ShipDcount () {
		PlayerPrefs.SetInt ("SniperShips", PlayerPrefs.GetInt ("SniperShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}

	void InkedCount () {
		S7D.tag = "Inked";
		Ship7D = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
