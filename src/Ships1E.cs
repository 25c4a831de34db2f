/*
 * Runs one enemy ship that takes five arm hits, fires three cannons and can be inked by a nuke.
 * Ship1EGo resets and arms it, and Update copies the Ship1E and Fire1E flags into Animator bools
 * of the same names each frame, so the other methods only flip flags. Collisions lower Health1E
 * and schedule short flash sequences with Invoke. An arm kill ends in ShipEcount and Ship1EEnd, a
 * nuke ends in InkedCount, and tallies persist in PlayerPrefs. Sounds play only while the "Sound"
 * preference is 1.
 */
using UnityEngine;

public class Ships1E : MonoBehaviour {
	public Animator animShip1E;
	public Animator animFire1E1;
	public Animator animFire1E2;
	public Animator animFire1E3;
	public Swipe Arm1;
	public GameObject S1E;
	public bool Ship1E;
	public bool Fire1E1;
	public bool Fire1E2;
	public bool Fire1E3;
	/// <summary>
	/// Ship1EGo resets this to 5, each arm hit removes 1 and a nuke sets it to 0. The later steps
	/// check that it is above 0.
	/// </summary>
	public int Health1E = 5;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	void Start () {
		// Sources are picked by position, so at least four AudioSource components must be
		// attached. Cannon plays the component's audio property instead.
		var audios = GetComponents<AudioSource>();
		Inked = audios[1];
		WoodHit = audios[2];
		Smashed = audios[3];
	}
	
	void Update () {
		animShip1E.SetBool ("Ship1E", Ship1E);
		animFire1E1.SetBool ("Fire1E1", Fire1E1);
		animFire1E2.SetBool ("Fire1E2", Fire1E2);
		animFire1E3.SetBool ("Fire1E3", Fire1E3);
	}

	public void Ship1EGo () {
		Ship1E = true;
		Health1E = 5;
		animShip1E.speed = 1;
		S1E.renderer.material.color = Color.white;
		S1E.collider2D.enabled = true;
		// The three cannons start 0.5 seconds apart, from 10.5 to 11.5 seconds, each with its own
		// repeating sound every 2.65 seconds. Repeats left from an earlier run are cancelled first;
		// the new ones go quiet once Health1E reaches 0.
		CancelInvoke ("Cannon");
		Invoke ("Fire1E1Go", 10.5f);
		Invoke ("Fire1E2Go", 11f);
		Invoke ("Fire1E3Go", 11.5f);
		InvokeRepeating ("Cannon", 10.5f, 2.65f);
		InvokeRepeating ("Cannon", 11f, 2.65f);
		InvokeRepeating ("Cannon", 11.5f, 2.65f);
	}

	public void Ship1EEnd () {
		Ship1E = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}

	public void Ship1EHit1 () {
		S1E.collider2D.enabled = false;
		S1E.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			WoodHit.Play ();
		}
	}
	
	public void Ship1EHit2 () {
		S1E.collider2D.enabled = true;
		S1E.renderer.material.color = Color.white;
	}

	public void Ship1EDead1 () {
		S1E.renderer.enabled = false;
	}
	
	public void Ship1EDead2 () {
		S1E.renderer.material.color = Color.red;
		S1E.renderer.enabled = true;
	}

	public void Ship1EInked1 () {
		S1E.renderer.enabled = false;
	}
	
	public void Ship1EInked2 () {
		S1E.renderer.material.color = Color.black;
		S1E.renderer.enabled = true;
	}

	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm1" && Health1E > 0) {
			Health1E --;
			// Hit1 turns the ship red and disables its collider, and Hit2 restores both 0.2
			// seconds later, so no new collision registers in that window.
			Invoke("Ship1EHit1", 0f);
			Invoke("Ship1EHit2", 0.2f);
			if (Health1E == 0) {
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					Smashed.Play ();
				}
				animShip1E.speed = 0;
				Fire1E1 = false;
				Fire1E2 = false;
				Fire1E3 = false;
				// The ship is hidden at 0, 0.2 and 0.4 seconds and shown red at 0.1, 0.3 and 0.5,
				// which makes three blinks before scoring and ending at 0.6.
				Invoke("Ship1EDead1", 0f);
				Invoke("Ship1EDead2", 0.1f);
				Invoke("Ship1EDead1", 0.2f);
				Invoke("Ship1EDead2", 0.3f);
				Invoke("Ship1EDead1", 0.4f);
				Invoke("Ship1EDead2", 0.5f);
				Invoke("ShipEcount", 0.6f);
				Invoke("Ship1EEnd", 0.6f);
			}
		}
		if (Col.gameObject.name == "Nuke" && Health1E > 0) {
			// A nuke acts only while the ship is alive. A nuke after a smash or an earlier
			// nuke plays no sound, runs no ink flashes and does not count the ink.
			if (PlayerPrefs.GetInt("Sound") == 1) {
				Inked.Play ();
			}
			Health1E = 0;
			animShip1E.speed = 0;
			Fire1E1 = false;
			Fire1E2 = false;
			Fire1E3 = false;
			Invoke("Ship1EInked1", 0f);
			Invoke("Ship1EInked2", 0.1f);
			Invoke("Ship1EInked1", 0.2f);
			Invoke("Ship1EInked2", 0.3f);
			Invoke("Ship1EInked1", 0.4f);
			Invoke("Ship1EInked2", 0.5f);
			// This path never calls Ship1EEnd, so the Cannon repeats stay scheduled but silent
			// until the next Ship1EGo cancels them.
			Invoke ("InkedCount", 0.6f);
		}
	}

	void Fire1E1Go () {
		// A ship killed before its fire delay runs out never raises these flags.
		if (Health1E > 0) {
			Fire1E1 = true;
		}
	}

	void Fire1E2Go () {
		if (Health1E > 0) {
			Fire1E2 = true;
		}
	}

	void Fire1E3Go () {
		if (Health1E > 0) {
			Fire1E3 = true;
		}
	}

	void Cannon () {
		if (Health1E > 0 && PlayerPrefs.GetInt ("Sound") == 1) {
			audio.Play ();
		}
	}

	void LowerCount () {
		S1E.tag ="Untagged";
	}
	
	void ShipEcount () {
		PlayerPrefs.SetInt ("TankShips", PlayerPrefs.GetInt ("TankShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}

	void InkedCount () {
		S1E.tag = "Inked";
		Ship1E = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
