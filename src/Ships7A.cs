/*
 * Plays out one ship's life from launch to kill or ink and records the result in PlayerPrefs.
 * Ship7AGo must run first, since it restores the health, animation speed, colour and collider that
 * a previous kill or ink changed. Collision outcomes are then scheduled as short Invoke chains
 * ending in ShipAcount with Ship7AEnd, or in InkedCount.
 */
using UnityEngine;

public class Ships7A : MonoBehaviour
{
	public Animator animShip7A;
	public Animator animFire7A;
	public Swipe Arm7;
	public GameObject S7A;
	public bool Ship7A = false;
	public bool Fire7A = false;
	public int Health7A = 3;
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
	/// Animator parameter names must match these strings exactly, as SetBool looks them up by name.
	/// </summary>
	void Update () {
		animShip7A.SetBool ("Ship7A", Ship7A);
		animFire7A.SetBool ("Fire7A", Fire7A);
	}

	public void Ship7AGo (){
		Ship7A = true;
		Health7A = 3;
		animShip7A.speed = 1;
		S7A.renderer.material.color = Color.white;
		S7A.collider2D.enabled = true;
		Invoke("Fire7AGo", 7.5f);
		CancelInvoke ("Cannon");
		// The first cannon sound plays at 7.5 s, then one every 1.96 s until Ship7AEnd cancels it.
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}

	public void Ship7AEnd (){
		Ship7A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship7AHit1 (){
		S7A.collider2D.enabled = false;
		S7A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			WoodHit.Play ();
		}
	}

	public void Ship7AHit2 (){
		S7A.collider2D.enabled = true;
		S7A.renderer.material.color = Color.white;
	}
	
	public void Ship7ADead1 (){
		S7A.renderer.enabled = false;
	}
	
	public void Ship7ADead2 (){
		S7A.renderer.material.color = Color.red;
		S7A.renderer.enabled = true;
	}
	
	/// <summary>
	/// Besides hiding the ship, this drops the collider, and nothing in the ink blink turns it back
	/// on.
	/// </summary>
	public void Ship7AInked1 (){
		S7A.collider2D.enabled = false;
		S7A.renderer.enabled = false;
	}
	
	public void Ship7AInked2 (){
		S7A.renderer.material.color = Color.black;
		S7A.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm7"){
			Health7A--;
			Invoke ("Ship7AHit1", 0);
			Invoke ("Ship7AHit2", 0.2f);
			// Worked example: contacts take health 3, 2, 1, 0; on the third, the ship freezes and
			// blinks until 0.6 s.
			if (Health7A == 0){
				animShip7A.speed = 0;
				Fire7A = false;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					Smashed.Play ();
				}
				Invoke ("Ship7ADead1", 0);
				Invoke ("Ship7ADead2", 0.1f);
				Invoke ("Ship7ADead1", 0.2f);
				Invoke ("Ship7ADead2", 0.3f);
				Invoke ("Ship7ADead1", 0.4f);
				Invoke ("Ship7ADead2", 0.5f);	
				Invoke ("ShipAcount", 0.6f);
				Invoke ("Ship7AEnd", 0.6f);					
			}
		}
		// The "Sound" preference gates every clip in this script; any value other than 1,
		// including a missing key, keeps it silent.
		if (Col.gameObject.name == "Nuke" && animShip7A.speed == 1 && Ship7A == true){
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Inked.Play ();
			}
			Health7A = 0;
			animShip7A.speed = 0;
			Fire7A = false;
			Invoke ("Ship7AInked1", 0);
			Invoke ("Ship7AInked2", 0.1f);
			Invoke ("Ship7AInked1", 0.2f);
			Invoke ("Ship7AInked2", 0.3f);
			Invoke ("Ship7AInked1", 0.4f);
			Invoke ("Ship7AInked2", 0.5f);	
			Invoke ("InkedCount", 0.6f);
		}
	}
	
	void Fire7AGo (){
		if (Health7A > 0) {
			Fire7A = true;
		}
	}
	
	private void Cannon (){
		if (Health7A > 0) {
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				audio.Play ();
			}
		}
	}

	void LowerCount (){
		S7A.tag = "Untagged";
	}
	
	/// <summary>
	/// Runs at the same 0.6 s as Ship7AEnd, so the count and the end of the round land together.
	/// </summary>
	void ShipAcount (){
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}
	
	void InkedCount (){
		S7A.tag = "Inked";
		Ship7A = false;	
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
