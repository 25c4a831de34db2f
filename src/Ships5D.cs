using UnityEngine;

/// <summary>
/// Runs a one-hit enemy ship with one cannon, which the Arm5 object can smash or a nuke can ink.
/// Ship5DGo enables the collider at once, raises the fire flag after 4 seconds and repeats the
/// cannon sound every 1.96 seconds. Update copies the Ship5D and Fire5D flags into Animator bools
/// each frame. A smash flashes red, updates SniperShips and ShipCount, and calls Ship5DEnd. A nuke
/// flashes black and then runs InkedCount.
/// </summary>
public class Ships5D : MonoBehaviour {
	public Animator animShip5D;
	public Animator animFire5D;
	public Swipe Arm5;
	public GameObject S5D;
	public bool Ship5D;
	public bool Fire5D;
	public int Health5D;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource Smashed;
	
	void Start () {
		var audios = GetComponents<AudioSource>();
		Inked = audios[1];
		Smashed = audios[2];
	}
	
	void Update () {
		animShip5D.SetBool ("Ship5D", Ship5D);
		animFire5D.SetBool ("Fire5D", Fire5D);
	}
	
	public void Ship5DGo () {
		Ship5D = true;
		Health5D = 1;
		animShip5D.speed = 1;
		S5D.renderer.material.color = Color.white;
		S5D.collider2D.enabled = true;
		Invoke ("Fire5DGo", 4);
		// Repeats from an earlier run are cleared before new ones are scheduled, and Cannon stays
		// silent while Health5D is 0.
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 4f, 1.96f);
	}
	
	public void Ship5DEnd () {
		Ship5D = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship5DHit1 () {
		S5D.collider2D.enabled = false;
		S5D.renderer.material.color = Color.red;
	}
	
	public void Ship5DHit2 () {
		S5D.collider2D.enabled = true;
		S5D.renderer.material.color = Color.white;
	}
	
	public void Ship5DDead1 () {
		S5D.renderer.enabled = false;
	}
	
	public void Ship5DDead2 () {
		S5D.renderer.material.color = Color.red;
		S5D.renderer.enabled = true;
	}
	
	public void Ship5DInked1 () {
		S5D.collider2D.enabled = false;
		S5D.renderer.enabled = false;
	}
	
	public void Ship5DInked2 () {
		S5D.renderer.material.color = Color.black;
		S5D.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm5" && Health5D > 0) {
			Health5D = 0;
			animShip5D.speed = 0;
			Fire5D = false;
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Smashed.Play ();
			}
			// Three hide-and-show red blinks run over 0.5 seconds before scoring and ending at
			// 0.6.
			Invoke("Ship5DDead1", 0f);
			Invoke("Ship5DDead2", 0.1f);
			Invoke("Ship5DDead1", 0.2f);
			Invoke("Ship5DDead2", 0.3f);
			Invoke("Ship5DDead1", 0.4f);
			Invoke("Ship5DDead2", 0.5f);
			Invoke("ShipDcount", 0.6f);
			Invoke("Ship5DEnd", 0.6f);
		}
		if (Col.gameObject.name == "Nuke") {
			// The nuke acts at once and is guarded by animation speed 1 and Ship5D rather than by
			// health, so a smashed, inked or ended ship is skipped.
			if (animShip5D.speed == 1f && Ship5D) {
				Health5D = 0;
				animShip5D.speed = 0;
				Fire5D = false;
				if (PlayerPrefs.GetInt("Sound") == 1) {
					Inked.Play ();
				}
				Invoke("Ship5DInked1", 0f);
				Invoke("Ship5DInked2", 0.1f);
				Invoke("Ship5DInked1", 0.2f);
				Invoke("Ship5DInked2", 0.3f);
				Invoke("Ship5DInked1", 0.4f);
				Invoke("Ship5DInked2", 0.5f);
				// Ship5DEnd is not called here, so the Cannon repeats stay scheduled but silent
				// until the next Ship5DGo.
				Invoke ("InkedCount", 0.6f);
			}
		}
	}
	
	void Fire5DGo () {
		if (Health5D > 0) {
			Fire5D = true;
		}
	}

	void Cannon () {
		if (Health5D > 0 && PlayerPrefs.GetInt ("Sound") == 1) {
			audio.Play ();
		}
	}
	
	void Fire5DEnd () {
		Fire5D = false;
	}
	
	void LowerCount () {
		S5D.tag ="Untagged";
	}
	
	void ShipDcount () {
		PlayerPrefs.SetInt ("SniperShips", PlayerPrefs.GetInt ("SniperShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}

	void InkedCount () {
		S5D.tag = "Inked";
		Ship5D = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
