/*
 * Controls one ship's appearance, sound and score over a round. Ship6AGo arms the ship, and
 * OnCollisionEnter2D reacts to Arm6 and Nuke contacts. Delayed Invoke calls then play out the hit
 * flash, the death or ink blink, and the final scoring. State is shared through Health6A, the two
 * flags and animShip6A.speed, which doubles as a "still moving" test.
 */
using UnityEngine;

public class Ships6A : MonoBehaviour
{
	public Animator animShip6A;
	public Animator animFire6A;
	public Swipe Arm6;
	public GameObject S6A;
	public bool Ship6A = false;
	public bool Fire6A = false;
	public int Health6A = 3;
	public Counter Counter;
	public AudioSource Inked;
	public AudioSource WoodHit;
	public AudioSource Smashed;

	/// <summary>
	/// Indexing from 1 assumes at least four AudioSources on this object, or Start throws.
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
		animShip6A.SetBool ("Ship6A", Ship6A);
		animFire6A.SetBool ("Fire6A", Fire6A);
	}

	public void Ship6AGo (){
		Ship6A = true;
		Health6A = 3;
		animShip6A.speed = 1;
		S6A.renderer.material.color = Color.white;
		S6A.collider2D.enabled = true;
		Invoke("Fire6AGo", 7.5f);
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}

	/// <summary>
	/// Reached 0.6 s after the killing hit; the ink path sets Ship6A false itself instead.
	/// </summary>
	public void Ship6AEnd (){
		Ship6A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship6AHit1 (){
		S6A.collider2D.enabled = false;
		S6A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			WoodHit.Play ();
		}
	}

	public void Ship6AHit2 (){
		S6A.collider2D.enabled = true;
		S6A.renderer.material.color = Color.white;
	}
	
	/// <summary>
	/// Dead1 and Dead2 alternate in 0.1 s steps from the collision handler, ending with the ship
	/// shown in red at 0.5 s.
	/// </summary>
	public void Ship6ADead1 (){
		S6A.renderer.enabled = false;
	}
	
	public void Ship6ADead2 (){
		S6A.renderer.material.color = Color.red;
		S6A.renderer.enabled = true;
	}
	
	public void Ship6AInked1 (){
		S6A.collider2D.enabled = false;
		S6A.renderer.enabled = false;
	}
	
	public void Ship6AInked2 (){
		S6A.renderer.material.color = Color.black;
		S6A.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm6"){
			Health6A--;
			Invoke ("Ship6AHit1", 0);
			Invoke ("Ship6AHit2", 0.2f);
			if (Health6A == 0){
				// Freezing speed at 0 also makes the ship fail the Nuke check below, so a dying
				// ship is not inked.
				animShip6A.speed = 0;
				Fire6A = false;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					Smashed.Play ();
				}
				Invoke ("Ship6ADead1", 0);
				Invoke ("Ship6ADead2", 0.1f);
				Invoke ("Ship6ADead1", 0.2f);
				Invoke ("Ship6ADead2", 0.3f);
				Invoke ("Ship6ADead1", 0.4f);
				Invoke ("Ship6ADead2", 0.5f);	
				Invoke ("ShipAcount", 0.6f);
				Invoke ("Ship6AEnd", 0.6f);					
			}
		}
		if (Col.gameObject.name == "Nuke" && animShip6A.speed == 1 && Ship6A == true){
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Inked.Play ();
			}
			Health6A = 0;
			animShip6A.speed = 0;
			Fire6A = false;
			Invoke ("Ship6AInked1", 0);
			Invoke ("Ship6AInked2", 0.1f);
			Invoke ("Ship6AInked1", 0.2f);
			Invoke ("Ship6AInked2", 0.3f);
			Invoke ("Ship6AInked1", 0.4f);
			Invoke ("Ship6AInked2", 0.5f);	
			Invoke ("InkedCount", 0.6f);
		}
	}
	
	/// <summary>
	/// Health is checked at fire time, so a ship killed or inked within 7.5 s never sets Fire6A.
	/// </summary>
	void Fire6AGo (){
		if (Health6A > 0) {
			Fire6A = true;
		}
	}
	
	private void Cannon (){
		if (Health6A > 0) {
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				audio.Play ();
			}
		}
	}

	void LowerCount (){
		S6A.tag = "Untagged";
	}
	
	void ShipAcount (){
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}
	
	/// <summary>
	/// Writing Ship6A false here ends the ship without Ship6AEnd. InkCount reads as 0 when absent,
	/// so the first ink stores 1.
	/// </summary>
	void InkedCount (){
		S6A.tag = "Inked";
		Ship6A = false;	
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
