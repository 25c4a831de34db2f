/*
 * Runs a one-hit ship. Ship8BGo starts it with the collider off, turns the collider on at 1.08 s
 * and at 3.1 s tries the stab attack and its sound. A single Arm8 contact kills it, freezing the
 * animator, flashing it out and raising the NinjaShips and ShipCount totals. A Nuke contact inks
 * it only if the Nuke collider is still on 0.1 s later. Update copies Ship8B into the animator
 * every frame.
 */
using UnityEngine;

public class Ships8B : MonoBehaviour {

	public Head HeadScript;
	public Animator animShip8B;
	public Swipe Arm8;
	public GameObject S8B;
	public bool Ship8B = false;
	public bool Stab8B = false;
	public Counter Counter;
	public AudioSource Inked,Smashed;
	
	void Start (){

		// Index 0 is left for Stab's audio; at least three AudioSource components are needed.
		AudioSource[] audios = GetComponents<AudioSource>();
		Inked = audios[1];
		Smashed = audios[2];
		
	}
	
	void Update () {

		animShip8B.SetBool ("Ship8B", Ship8B);

	}

	
	public void Ship8BGo(){
		Ship8B = true;
		animShip8B.speed = 1;
		S8B.renderer.material.color = Color.white;
		S8B.collider2D.enabled = false;
		Invoke("Ship8BStab", 3.1f);
		Invoke("Stab", 3.1f);
		Invoke("Collider", 1.08f);
	}
	public void Ship8BEnd(){
		Ship8B = false;
		Invoke("LowerCount", 0.1f);

	}

	public void Ship8BHit1(){
		S8B.collider2D.enabled = false;
		S8B.renderer.material.color = Color.red;
		
	}
	public void Ship8BHit2(){
		S8B.collider2D.enabled = true;
		S8B.renderer.material.color = Color.white;
	}
	
	
	public void Ship8BDead1(){
		S8B.renderer.enabled = false;
	}
	
	public void Ship8BDead2(){
		S8B.renderer.material.color = Color.red;
		S8B.renderer.enabled = true;
	}

	public void Ship8BInked1(){
		S8B.collider2D.enabled = false;
		S8B.renderer.enabled = false;

	}
	
	public void Ship8BInked2(){
		S8B.renderer.material.color = Color.black;
		S8B.renderer.enabled = true;
	}

	public void Ship8BStab(){
		
		// Only speed is checked here; Ship8B is cleared before the hit is sent, and LowerCount in
		// this class only untags.
		if (animShip8B.speed == 1){
			Ship8B = false;
			HeadScript.Invoke ("Hit10",0);
			Invoke("LowerCount", 0.1f);


		}
	}

	
	public void OnCollisionEnter2D (Collision2D Col) {

		
		// There is no health: one Arm8 contact is lethal, and S8B's collider goes off at once.
		if (Col.gameObject.name == "Arm8"){
			
			if (PlayerPrefs.GetInt ("Sound") == 1){
				Smashed.Play();
			}
			
			animShip8B.speed = 0;
			S8B.collider2D.enabled = false;
			
			Invoke ("Ship8BDead1",0);
			Invoke ("Ship8BDead2",0.1f);
			Invoke ("Ship8BDead1",0.2f);
			Invoke ("Ship8BDead2",0.3f);
			Invoke ("Ship8BDead1",0.4f);
			Invoke ("Ship8BDead2",0.5f);

			Invoke ("ShipBcount",0.6f);
			Invoke ("Ship8BEnd",0.6f);
			
			
			
		}
			
			// GameObject.Find looks up the Nuke by name each time, so an active object with that
			// exact name must exist; InkDelay repeats the collider check after 0.1 s.
			if (Col.gameObject.name == "Nuke" && GameObject.Find ("Nuke").collider2D.enabled == true){
			
			Invoke ("InkDelay",0.1f);
		}
			
	}
	
	void InkDelay(){
		
		if (GameObject.Find ("Nuke").collider2D.enabled == true && animShip8B.speed == 1 && Ship8B == true){

			
			if (PlayerPrefs.GetInt ("Sound") == 1){
				Inked.Play();
			}
			
			animShip8B.speed = 0;
			Invoke ("Ship8BInked1",0);
			Invoke ("Ship8BInked2",0.1f);
			Invoke ("Ship8BInked1",0.2f);
			Invoke ("Ship8BInked2",0.3f);
			Invoke ("Ship8BInked1",0.4f);
			Invoke ("Ship8BInked2",0.5f);
			Invoke ("InkedCount",0.6f);
			
		}
		
		
	}

	void LowerCount(){
		S8B.tag = "Untagged";
	}

	void Collider(){
		S8B.collider2D.enabled = true;
	}

	void Stab(){
		if (animShip8B.speed == 1 && PlayerPrefs.GetInt ("Sound") == 1){
			audio.Play ();
		}
	}

	void ShipBcount(){
		PlayerPrefs.SetInt("NinjaShips", PlayerPrefs.GetInt("NinjaShips")+1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount")+1);
	}
	void InkedCount(){
		S8B.tag = "Inked";
		Ship8B = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount")+1);
	}
}
