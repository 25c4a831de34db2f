/*
 * Runs one ship's round with two timing rules. The ship's collider stays off for the first 3.33 s
 * after Ship4AGo. A Nuke contact only inks the ship if the Nuke's collider is still enabled 0.2 s
 * later. Update mirrors the Ship4A and Fire4A flags into two Animators every frame, and three Arm4
 * hits lead to a red blink, a kill count and Ship4AEnd.
 */
using UnityEngine;

public class Ships4A : MonoBehaviour
{
	public Animator animShip4A;
	public Animator animFire4A;
	public Swipe Arm4;
	public GameObject S4A;
	public bool Ship4A = false;
	public bool Fire4A = false;
	public int Health4A = 3;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;
	public GameObject Nuke;
	
	/// <summary>
	/// The Nuke is looked up by name once; both the collision handler and InkDelay read its
	/// collider through this reference.
	/// </summary>
	void Start ()
	{
		Nuke = GameObject.Find ("Nuke");

		AudioSource [] source;
		source = GetComponents<AudioSource>();
		Inked = source[1];	
		WoodHit = source[2];
		Smashed = source[3];
	}
	
	void Update () {
		animShip4A.SetBool ("Ship4A", Ship4A);
		animFire4A.SetBool ("Fire4A", Fire4A);
	}
	
	public void Ship4AGo (){
		Ship4A = true;
		Health4A = 3;
		animShip4A.speed = 1;
		S4A.renderer.material.color = Color.white;
		// With the collider off, neither arm nor Nuke contacts register until Collider runs at
		// 3.33 s.
		S4A.collider2D.enabled = false;
		Invoke("Fire4AGo", 7.5f);
		Invoke ("Collider", 3.33f);

		// Cancelling first prevents two repeating Cannon schedules after a relaunch.
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}
	
	public void Ship4AEnd (){
		Ship4A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship4AHit1 (){
		S4A.collider2D.enabled = false;
		S4A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			WoodHit.Play ();
		}
	}
	
	public void Ship4AHit2 (){
		S4A.collider2D.enabled = true;
		S4A.renderer.material.color = Color.white;
	}
	
	public void Ship4ADead1 (){
		S4A.renderer.enabled = false;
	}
	
	public void Ship4ADead2 (){
		S4A.renderer.material.color = Color.red;
		S4A.renderer.enabled = true;
	}
	
	public void Ship4AInked1 (){
		S4A.collider2D.enabled = false;
		S4A.renderer.enabled = false;
	}
	
	public void Ship4AInked2 (){
		S4A.renderer.material.color = Color.black;
		S4A.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm4"){
			Health4A--;
			// Ship4AHit1 disables the collider and Ship4AHit2 restores it 0.2 s later, so contacts
			// inside that window cost nothing.
			Invoke ("Ship4AHit1", 0);
			Invoke ("Ship4AHit2", 0.2f);
			if (Health4A == 0){
				animShip4A.speed = 0;
				Fire4A = false;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					Smashed.Play ();
				}
				Invoke ("Ship4ADead1", 0);
				Invoke ("Ship4ADead2", 0.1f);
				Invoke ("Ship4ADead1", 0.2f);
				Invoke ("Ship4ADead2", 0.3f);
				Invoke ("Ship4ADead1", 0.4f);
				Invoke ("Ship4ADead2", 0.5f);	
				Invoke ("ShipAcount", 0.6f);
				Invoke ("Ship4AEnd", 0.6f);					
			}
		}
		// Deferring the ink makes the outcome depend on the Nuke's collider state 0.2 s after
		// contact rather than at contact.
		if (Col.gameObject.name == "Nuke" && Nuke.collider2D.enabled == true){
			Invoke ("InkDelay", 0.2f);
		}
	}

	void InkDelay (){
		// If several contacts queue InkDelay, the first to pass sets speed to 0, so the rest fail
		// this check.
		if (Nuke.collider2D.enabled == true && animShip4A.speed == 1 && Ship4A == true){
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Inked.Play ();
			}
			Health4A = 0;
			animShip4A.speed = 0;
			Fire4A = false;
			Invoke ("Ship4AInked1", 0);
			Invoke ("Ship4AInked2", 0.1f);
			Invoke ("Ship4AInked1", 0.2f);
			Invoke ("Ship4AInked2", 0.3f);
			Invoke ("Ship4AInked1", 0.4f);
			Invoke ("Ship4AInked2", 0.5f);	
			Invoke ("InkedCount", 0.6f);
		}
	}
	
	void Fire4AGo (){
		if (Health4A > 0) {
			Fire4A = true;
		}
	}
	
	void Collider (){
		S4A.collider2D.enabled = true;
	}
	
	private void Cannon (){
		if (Health4A > 0) {
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				audio.Play ();
			}
		}
	}
	
	void LowerCount (){
		S4A.tag = "Untagged";
	}
	
	/// <summary>
	/// Missing keys read as 0, so the first kill stores 1 in both counters.
	/// </summary>
	void ShipAcount (){
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}
	
	void InkedCount (){
		S4A.tag = "Inked";
		Ship4A = false;	
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
