/*
 * Runs one three-hit ship whose collider only switches on partway through its run. Ship4CGo shows
 * and resets the ship and schedules both the collider and the 7.55 s attack, while Update mirrors
 * the Ship4C flag into the animator. Arm4 contacts cost health with a red blink, and zero health
 * freezes and flashes the ship and raises saved totals. A Nuke contact inks it. Every timer
 * depends on animShip4C.speed still being 1.
 */
using UnityEngine;

public class Ships4C : MonoBehaviour {

	public Head HeadScript;
	public Counter Counter;
	public Animator animShip4C;
	public Swipe Arm4;
	public GameObject S4C;
	
	public int Health4C = 3;
	
	public bool Ship4C = false;
	public AudioSource Inked,WoodHit,Smashed;
	
	void Start (){
		
		// Index 0 is reserved for Boom's audio shortcut; at least four AudioSource components are
		// needed.
		AudioSource[] audios = GetComponents<AudioSource>();
		Inked = audios[1];
		WoodHit = audios[2];
		Smashed = audios[3];
		
	}
	
	
	void Update () {

		animShip4C.SetBool ("Ship4C", Ship4C);

	}
	
	public void Ship4CGo(){
		Ship4C = true;
		Health4C = 3;
		S4C.renderer.enabled = true;
		animShip4C.speed = 1;
		S4C.renderer.material.color = Color.white;
		// The collider starts off and Collider turns it on 2.58 s in, so arm contacts are ignored
		// early in the run; Ship4CBoom still fires at 7.55 s.
		S4C.collider2D.enabled = false;
		Invoke("Collider", 2.58f);
		Invoke("Ship4CBoom", 7.55f);
		Invoke("Boom", 7.65f);
		Invoke("Boom", 7.75f);
		Invoke("Boom", 7.85f);
		Invoke("Boom", 7.95f);

	}
	
	public void Ship4CEnd(){
		Ship4C = false;
		Invoke("LowerCount", 0.1f);
	}
	
	public void Ship4CHit1(){
		S4C.collider2D.enabled = false;
		S4C.renderer.material.color = Color.red;
		
		if (PlayerPrefs.GetInt ("Sound") == 1){
			WoodHit.Play();
		}
	}
	
	/// <summary>
	/// Restores the collider and white tint 0.2 s after each Arm4 contact.
	/// </summary>
	public void Ship4CHit2(){
		S4C.collider2D.enabled = true;
		S4C.renderer.material.color = Color.white;
	}
	
	
	public void Ship4CDead1(){
		S4C.renderer.enabled = false;
	}
	
	public void Ship4CDead2(){
		S4C.renderer.material.color = Color.red;
		S4C.renderer.enabled = true;
	}
	
	public void Ship4CInked1(){
		S4C.collider2D.enabled = false;
		S4C.renderer.enabled = false;
	}
	
	public void Ship4CInked2(){
		S4C.renderer.material.color = Color.black;
		S4C.renderer.enabled = true;
	}
	
	
	public void Ship4CBoom(){
		
		if (animShip4C.speed == 1 && Ship4C == true){
			HeadScript.Invoke ("Hit15",0);
			Invoke("LowerCount", 0.1f);
			Invoke("End", 0.8f);
			
			
		}
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {
		
		if (Col.gameObject.name == "Arm4"){
			
			Health4C--;
			
			Invoke ("Ship4CHit1",0);
			Invoke ("Ship4CHit2",0.2f);
			
			if (Health4C == 0){
				if (PlayerPrefs.GetInt ("Sound") == 1){
					Smashed.Play();
				}
				
				animShip4C.speed = 0;
				Invoke ("Ship4CDead1",0);
				Invoke ("Ship4CDead2",0.1f);
				Invoke ("Ship4CDead1",0.2f);
				Invoke ("Ship4CDead2",0.3f);
				Invoke ("Ship4CDead1",0.4f);
				Invoke ("Ship4CDead2",0.5f);
				Invoke ("ShipCcount",0.6f);
				Invoke ("Ship4CEnd",0.6f);
			}
			
		}
			
			if (Col.gameObject.name == "Nuke" && animShip4C.speed == 1 && Ship4C == true){
			
			
			if (PlayerPrefs.GetInt ("Sound") == 1){
				Inked.Play();
			}
			
			animShip4C.speed = 0;
			Invoke ("Ship4CInked1",0);
			Invoke ("Ship4CInked2",0.1f);
			Invoke ("Ship4CInked1",0.2f);
			Invoke ("Ship4CInked2",0.3f);
			Invoke ("Ship4CInked1",0.4f);
			Invoke ("Ship4CInked2",0.5f);
			Invoke ("InkedCount",0.6f);
		}
			
	}
	void LowerCount(){
		S4C.tag = "Untagged";
		Ship4C = false;
	}
	
	void Boom(){
		
		if (animShip4C.speed == 1 && PlayerPrefs.GetInt ("Sound") == 1){
			audio.Play();
		}
	}
	


	void Collider(){
		S4C.collider2D.enabled = true;
	}
	
	
	void End(){
		S4C.renderer.enabled = false;
	}
	
	
	/// <summary>
	/// Adds one both to the BomberShips total and the overall ShipCount in PlayerPrefs; it runs
	/// only after an arm kill, not after inking.
	/// </summary>
	void ShipCcount(){
		PlayerPrefs.SetInt("BomberShips", PlayerPrefs.GetInt("BomberShips")+1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount")+1);
	}
	
	void InkedCount(){
		S4C.tag = "Inked";
		Ship4C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount")+1);
	}
}
