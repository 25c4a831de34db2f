/*
 * Animates and scores one ship. Ship5AGo resets it to three health and starts its firing timers.
 * Three Arm5 contacts kill it with a red blink and Ship5AEnd, and a Nuke contact on a moving ship
 * inks it with a black blink. All timed steps run through Invoke or InvokeRepeating by method
 * name, and Update feeds the two flags to the Animators.
 */
using UnityEngine;

public class Ships5A : MonoBehaviour
{
	public Animator animShip5A;
	public Animator animFire5A;
	public Swipe Arm5;
	public GameObject S5A;
	public bool Ship5A = false;
	public bool Fire5A = false;
	public int Health5A = 3;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	void Start ()
	{
		AudioSource [] source;
		source = GetComponents<AudioSource>();
		Inked = source[1];	
		WoodHit = source[2];
		Smashed = source[3];
	}

	/// <summary>
	/// The Animators read these flags every frame, so setting Ship5A or Fire5A anywhere takes
	/// effect on the next frame.
	/// </summary>
	void Update () {
		animShip5A.SetBool ("Ship5A", Ship5A);
		animFire5A.SetBool ("Fire5A", Fire5A);
	}

	/// <summary>
	/// Fire5A turns on at 7.5 s, the same moment Cannon first plays. Both check health, so a ship
	/// killed earlier stays quiet.
	/// </summary>
	public void Ship5AGo (){
		Ship5A = true;
		Health5A = 3;
		animShip5A.speed = 1;
		S5A.renderer.material.color = Color.white;
		S5A.collider2D.enabled = true;
		Invoke("Fire5AGo", 7.5f);
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}

	public void Ship5AEnd (){
		Ship5A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship5AHit1 (){
		S5A.collider2D.enabled = false;
		S5A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			WoodHit.Play ();
		}
	}

	public void Ship5AHit2 (){
		S5A.collider2D.enabled = true;
		S5A.renderer.material.color = Color.white;
	}

	public void Ship5ADead1 (){
		S5A.renderer.enabled = false;
	}

	public void Ship5ADead2 (){
		S5A.renderer.material.color = Color.red;
		S5A.renderer.enabled = true;
	}

	public void Ship5AInked1 (){
		S5A.collider2D.enabled = false;
		S5A.renderer.enabled = false;
	}
	
	public void Ship5AInked2 (){
		S5A.renderer.material.color = Color.black;
		S5A.renderer.enabled = true;
	}

	public void OnCollisionEnter2D (Collision2D Col){
		// Each contact costs one health and flashes red for 0.2 s with the collider off.
		if (Col.gameObject.name == "Arm5"){
			Health5A--;
			Invoke ("Ship5AHit1", 0);
			Invoke ("Ship5AHit2", 0.2f);
			if (Health5A == 0){
				animShip5A.speed = 0;
				Fire5A = false;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					Smashed.Play ();
				}
				Invoke ("Ship5ADead1", 0);
				Invoke ("Ship5ADead2", 0.1f);
				Invoke ("Ship5ADead1", 0.2f);
				Invoke ("Ship5ADead2", 0.3f);
				Invoke ("Ship5ADead1", 0.4f);
				Invoke ("Ship5ADead2", 0.5f);	
				Invoke ("ShipAcount", 0.6f);
				Invoke ("Ship5AEnd", 0.6f);					
			}
		}
		// Inking sets health to 0 at once, which also silences later Cannon calls.
		if (Col.gameObject.name == "Nuke" && animShip5A.speed == 1 && Ship5A == true){
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Inked.Play ();
			}
			Health5A = 0;
			animShip5A.speed = 0;
			Fire5A = false;
			Invoke ("Ship5AInked1", 0);
			Invoke ("Ship5AInked2", 0.1f);
			Invoke ("Ship5AInked1", 0.2f);
			Invoke ("Ship5AInked2", 0.3f);
			Invoke ("Ship5AInked1", 0.4f);
			Invoke ("Ship5AInked2", 0.5f);	
			Invoke ("InkedCount", 0.6f);
		}
	}

	void Fire5AGo (){
		if (Health5A > 0) {
			Fire5A = true;
		}
	}

	/// <summary>
	/// audio is the first AudioSource component, the one Start leaves unassigned.
	/// </summary>
	private void Cannon (){
		if (Health5A > 0) {
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				audio.Play ();
			}
		}
	}

	/// <summary>
	/// Runs 0.1 s after Ship5AEnd, so the tag clears 0.7 s after the killing hit.
	/// </summary>
	void LowerCount (){
		S5A.tag = "Untagged";
	}

	void ShipAcount (){
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}
	
	void InkedCount (){
		S5A.tag = "Inked";
		Ship5A = false;	
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
