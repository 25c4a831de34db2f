using UnityEngine;

/// <summary>
/// Runs a one-hit enemy ship with one cannon, which the Arm6 object can smash or a nuke can ink.
/// Ship6DGo enables the collider at once, sets Fire6D after 4 seconds and repeats the cannon sound
/// every 1.96 seconds. Update copies the Ship6D and Fire6D flags into Animator bools each frame. A
/// smash flashes red, then adds to SniperShips and ShipCount and calls Ship6DEnd. A nuke flashes
/// black, then InkedCount tags the ship and adds to InkCount.
/// </summary>
public class Ships6D : MonoBehaviour {
	public Animator animShip6D;
	public Animator animFire6D;
	public Swipe Arm6;
	public GameObject S6D;
	public bool Ship6D;
	public bool Fire6D;
	public int Health6D;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource Smashed;
	
	void Start () {
		var audios = GetComponents<AudioSource>();
		Inked = audios[1];
		Smashed = audios[2];
	}
	
	void Update () {
		animShip6D.SetBool ("Ship6D", Ship6D);
		animFire6D.SetBool ("Fire6D", Fire6D);
	}
	
	public void Ship6DGo () {
		Ship6D = true;
		Health6D = 1;
		animShip6D.speed = 1;
		S6D.renderer.material.color = Color.white;
		S6D.collider2D.enabled = true;
		Invoke ("Fire6DGo", 4);
		// Repeats left from an earlier run are cancelled first, and Cannon plays nothing while
		// Health6D is 0.
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 4f, 1.96f);
	}
	
	public void Ship6DEnd () {
		Ship6D = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship6DHit1 () {
		S6D.collider2D.enabled = false;
		S6D.renderer.material.color = Color.red;
	}
	
	public void Ship6DHit2 () {
		S6D.collider2D.enabled = true;
		S6D.renderer.material.color = Color.white;
	}
	
	public void Ship6DDead1 () {
		S6D.renderer.enabled = false;
	}
	
	public void Ship6DDead2 () {
		S6D.renderer.material.color = Color.red;
		S6D.renderer.enabled = true;
	}
	
	public void Ship6DInked1 () {
		S6D.collider2D.enabled = false;
		S6D.renderer.enabled = false;
	}
	
	public void Ship6DInked2 () {
		S6D.renderer.material.color = Color.black;
		S6D.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm6" && Health6D > 0) {
			Health6D = 0;
			animShip6D.speed = 0;
			Fire6D = false;
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Smashed.Play ();
			}
			// The ship is hidden at 0, 0.2 and 0.4 seconds and shown red in between, and it is
			// scored and ended at 0.6.
			Invoke("Ship6DDead1", 0f);
			Invoke("Ship6DDead2", 0.1f);
			Invoke("Ship6DDead1", 0.2f);
			Invoke("Ship6DDead2", 0.3f);
			Invoke("Ship6DDead1", 0.4f);
			Invoke("Ship6DDead2", 0.5f);
			Invoke("ShipDcount", 0.6f);
			Invoke("Ship6DEnd", 0.6f);
		}
		if (Col.gameObject.name == "Nuke") {
			// Animation speed 1 and Ship6D together mean the ship is still active, so a smashed,
			// inked or ended ship ignores the nuke.
			if (animShip6D.speed == 1f && Ship6D) {
				Health6D = 0;
				animShip6D.speed = 0;
				Fire6D = false;
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Inked.Play ();
				}
				Invoke("Ship6DInked1", 0f);
				Invoke("Ship6DInked2", 0.1f);
				Invoke("Ship6DInked1", 0.2f);
				Invoke("Ship6DInked2", 0.3f);
				Invoke("Ship6DInked1", 0.4f);
				Invoke("Ship6DInked2", 0.5f);
				// This path has no Ship6DEnd, so the Cannon repeats keep running silently until
				// Ship6DGo cancels them.
				Invoke ("InkedCount", 0.6f);
			}
		}
	}
	
	void Fire6DGo () {
		if (Health6D > 0) {
			Fire6D = true;
		}
	}

	void Cannon () {
		if (Health6D > 0 && PlayerPrefs.GetInt ("Sound") == 1) {
			audio.Play ();
		}
	}
	
	void Fire6DEnd () {
		Fire6D = false;
	}
	
	void LowerCount () {
		S6D.tag ="Untagged";
	}
	
	void ShipDcount () {
		PlayerPrefs.SetInt ("SniperShips", PlayerPrefs.GetInt ("SniperShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}

	void InkedCount () {
		S6D.tag = "Inked";
		Ship6D = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
