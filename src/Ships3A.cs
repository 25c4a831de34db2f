/*
 * Runs one ship's round. Ship3AGo launches the ship at full health, three Arm3 hits end it with a
 * red blink, and a Nuke hit on a moving ship inks it with a black blink instead. Update copies the
 * Ship3A and Fire3A flags into two Animators each frame, so the other methods only need to flip
 * flags. Timed steps run through Invoke by method name.
 */
using UnityEngine;

public class Ships3A : MonoBehaviour
{
	public Animator animShip3A;
	public Animator animFire3A;
	public Swipe Arm3;
	public GameObject S3A;
	public bool Ship3A = false;
	public bool Fire3A = false;
	public int Health3A = 3;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	/// <summary>
	/// Needs four or more AudioSources on this object; index 0 is the one Cannon plays through the
	/// audio shortcut.
	/// </summary>
	void Start ()
	{
		AudioSource [] source;
		source = GetComponents<AudioSource>();
		Inked = source[1];	
		WoodHit = source[2];
		Smashed = source[3];
	}

	void Update () {
		animShip3A.SetBool ("Ship3A", Ship3A);
		animFire3A.SetBool ("Fire3A", Fire3A);
	}

	/// <summary>
	/// Cancelling Cannon first stops a relaunch from stacking a second repeating schedule; shots
	/// then sound at 7.5 s, 9.46 s, 11.42 s and so on.
	/// </summary>
	public void Ship3AGo (){
		Ship3A = true;
		Health3A = 3;
		animShip3A.speed = 1;
		S3A.renderer.material.color = Color.white;
		S3A.collider2D.enabled = true;
		Invoke("Fire3AGo", 7.5f);
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}

	public void Ship3AEnd (){
		Ship3A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	/// <summary>
	/// The collider stays off until Ship3AHit2 runs 0.2 s later, so contacts in between cost no
	/// health.
	/// </summary>
	public void Ship3AHit1 (){
		S3A.collider2D.enabled = false;
		S3A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			WoodHit.Play ();
		}
	}

	public void Ship3AHit2 (){
		S3A.collider2D.enabled = true;
		S3A.renderer.material.color = Color.white;
	}

	public void Ship3ADead1 (){
		S3A.renderer.enabled = false;
	}

	public void Ship3ADead2 (){
		S3A.renderer.material.color = Color.red;
		S3A.renderer.enabled = true;
	}

	public void Ship3AInked1 (){
		S3A.collider2D.enabled = false;
		S3A.renderer.enabled = false;
	}
	
	public void Ship3AInked2 (){
		S3A.renderer.material.color = Color.black;
		S3A.renderer.enabled = true;
	}

	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm3"){
			Health3A--;
			Invoke ("Ship3AHit1", 0);
			Invoke ("Ship3AHit2", 0.2f);
			// Health starts at 3, so the third hit reaches 0. Dead1 hides the ship and Dead2 shows
			// it red, alternating every 0.1 s; this gives three blinks before the count and end at
			// 0.6 s.
			if (Health3A == 0){
				animShip3A.speed = 0;
				Fire3A = false;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					Smashed.Play ();
				}
				Invoke ("Ship3ADead1", 0);
				Invoke ("Ship3ADead2", 0.1f);
				Invoke ("Ship3ADead1", 0.2f);
				Invoke ("Ship3ADead2", 0.3f);
				Invoke ("Ship3ADead1", 0.4f);
				Invoke ("Ship3ADead2", 0.5f);	
				Invoke ("ShipAcount", 0.6f);
				Invoke ("Ship3AEnd", 0.6f);					
			}
		}
		// Requiring speed 1 excludes ships already frozen by a kill or an earlier ink. Setting
		// health to 0 then keeps Fire3AGo and Cannon idle.
		if (Col.gameObject.name == "Nuke" && animShip3A.speed == 1 && Ship3A == true){
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Inked.Play ();
			}
			Health3A = 0;
			animShip3A.speed = 0;
			Fire3A = false;
			Invoke ("Ship3AInked1", 0);
			Invoke ("Ship3AInked2", 0.1f);
			Invoke ("Ship3AInked1", 0.2f);
			Invoke ("Ship3AInked2", 0.3f);
			Invoke ("Ship3AInked1", 0.4f);
			Invoke ("Ship3AInked2", 0.5f);	
			Invoke ("InkedCount", 0.6f);
		}
	}

	void Fire3AGo (){
		if (Health3A > 0) {
			Fire3A = true;
		}
	}

	private void Cannon (){
		if (Health3A > 0) {
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				audio.Play ();
			}
		}
	}

	void LowerCount (){
		S3A.tag = "Untagged";
	}

	void ShipAcount (){
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}
	
	/// <summary>
	/// This path skips Ship3AEnd, so the tag stays "Inked".
	/// </summary>
	void InkedCount (){
		S3A.tag = "Inked";
		Ship3A = false;	
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
