/*
 * Runs one ship's round with a delayed collider and a delayed ink check. After Ship8AGo the
 * collider stays off for 3.33 s, and three Arm8 contacts then kill the ship. A Nuke contact
 * schedules InkDelay, which inks a moving ship only if the Nuke's collider is still on 0.2 s
 * later. Update feeds the Ship8A and Fire8A flags to the Animators each frame.
 */
using UnityEngine;

public class Ships8A : MonoBehaviour
{
	public Animator animShip8A;
	public Animator animFire8A;
	public Swipe Arm8;
	public GameObject S8A;
	public bool Ship8A = false;
	public bool Fire8A = false;
	public int Health8A = 3;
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
	
	void Update () {
		animShip8A.SetBool ("Ship8A", Ship8A);
		animFire8A.SetBool ("Fire8A", Fire8A);
	}
	
	public void Ship8AGo (){
		Ship8A = true;
		Health8A = 3;
		animShip8A.speed = 1;
		S8A.renderer.material.color = Color.white;
		// Starting with the collider off means no contact of any kind registers until Collider
		// runs.
		S8A.collider2D.enabled = false;
		Invoke("Fire8AGo", 7.5f);
		Invoke ("Collider", 3.33f);
		
		// Calling CancelInvoke before InvokeRepeating keeps relaunches to a single cannon
		// schedule.
		CancelInvoke ("Cannon");
		InvokeRepeating ("Cannon", 7.5f, 1.96f);
	}
	
	public void Ship8AEnd (){
		Ship8A = false;
		CancelInvoke ("Cannon");
		Invoke ("LowerCount", 0.1f);
	}
	
	public void Ship8AHit1 (){
		S8A.collider2D.enabled = false;
		S8A.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			WoodHit.Play ();
		}
	}
	
	public void Ship8AHit2 (){
		S8A.collider2D.enabled = true;
		S8A.renderer.material.color = Color.white;
	}
	
	public void Ship8ADead1 (){
		S8A.renderer.enabled = false;
	}
	
	public void Ship8ADead2 (){
		S8A.renderer.material.color = Color.red;
		S8A.renderer.enabled = true;
	}
	
	public void Ship8AInked1 (){
		S8A.collider2D.enabled = false;
		S8A.renderer.enabled = false;
	}
	
	public void Ship8AInked2 (){
		S8A.renderer.material.color = Color.black;
		S8A.renderer.enabled = true;
	}
	
	public void OnCollisionEnter2D (Collision2D Col){
		if (Col.gameObject.name == "Arm8"){
			Health8A--;
			Invoke ("Ship8AHit1", 0);
			Invoke ("Ship8AHit2", 0.2f);
			if (Health8A == 0){
				animShip8A.speed = 0;
				Fire8A = false;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					Smashed.Play ();
				}
				Invoke ("Ship8ADead1", 0);
				Invoke ("Ship8ADead2", 0.1f);
				Invoke ("Ship8ADead1", 0.2f);
				Invoke ("Ship8ADead2", 0.3f);
				Invoke ("Ship8ADead1", 0.4f);
				Invoke ("Ship8ADead2", 0.5f);	
				Invoke ("ShipAcount", 0.6f);
				Invoke ("Ship8AEnd", 0.6f);					
			}
		}
		// The Nuke is found by name on each check, so an object with that name must exist or
		// reading its collider throws.
		if (Col.gameObject.name == "Nuke" && GameObject.Find ("Nuke").collider2D.enabled == true){
			Invoke ("InkDelay", 0.2f);
		}
	}
	
	void InkDelay (){
		// The conditions are checked again because the Nuke's collider or this ship's state may
		// have changed during the 0.2 s delay.
		if (GameObject.Find ("Nuke").collider2D.enabled == true && animShip8A.speed == 1 && Ship8A == true){
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				Inked.Play ();
			}
			Health8A = 0;
			animShip8A.speed = 0;
			Fire8A = false;
			Invoke ("Ship8AInked1", 0);
			Invoke ("Ship8AInked2", 0.1f);
			Invoke ("Ship8AInked1", 0.2f);
			Invoke ("Ship8AInked2", 0.3f);
			Invoke ("Ship8AInked1", 0.4f);
			Invoke ("Ship8AInked2", 0.5f);	
			Invoke ("InkedCount", 0.6f);
		}
	}
	
	void Fire8AGo (){
		if (Health8A > 0) {
			Fire8A = true;
		}
	}
	
	/// <summary>
	/// Scheduled once per launch at 3.33 s, before Fire8AGo and the first cannon sound at 7.5 s.
	/// </summary>
	void Collider (){
		S8A.collider2D.enabled = true;
	}
	
	private void Cannon (){
		if (Health8A > 0) {
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				audio.Play ();
			}
		}
	}
	
	void LowerCount (){
		S8A.tag = "Untagged";
	}
	
	void ShipAcount (){
		PlayerPrefs.SetInt ("StandardShips", PlayerPrefs.GetInt ("StandardShips") + 1);
		PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt ("ShipCount") + 1);
	}
	
	/// <summary>
	/// Fires 0.6 s after InkDelay passes, so 0.8 s after the Nuke contact.
	/// </summary>
	void InkedCount (){
		S8A.tag = "Inked";
		Ship8A = false;	
		PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt ("InkCount") + 1);
	}
}
