/*
 * Runs one three-hit ship. Ship1CGo resets it and schedules its attack, and Update copies the
 * Ship1C flag into the animator each frame. Hits from Arm1 cost health and blink the ship red. At
 * zero health the ship freezes, flashes out and bumps saved counters, while a Nuke contact inks it
 * black instead. Timing rests on Invoke delays, and the scheduled attack and sounds fire only
 * while animShip1C.speed is still 1.
 */
using UnityEngine;

public class Ships1C : MonoBehaviour {

	public Head HeadScript;
	public Counter Counter;
	public Animator animShip1C;
	public Swipe Arm1;
	public GameObject S1C;
	
	public int Health1C = 3;
	
	public bool Ship1C = false;
	public AudioSource Inked,WoodHit,Smashed;
	
	void Start (){
		
		// Index 0 is left for Boom, which plays the first AudioSource through the audio shortcut;
		// fewer than four AudioSource components makes this indexing throw.
		AudioSource[] audios = GetComponents<AudioSource>();
		Inked = audios[1];
		WoodHit = audios[2];
		Smashed = audios[3];
		
	}
	
	
	void Update () {

		animShip1C.SetBool ("Ship1C", Ship1C);

	}
	
	public void Ship1CGo(){
		Ship1C = true;
		Health1C = 3;
		animShip1C.speed = 1;
		S1C.renderer.enabled = true;
		S1C.renderer.material.color = Color.white;
		S1C.collider2D.enabled = true;
		// The attack at 7.55 s and the four Boom sounds 0.1 s apart each check speed, so a ship
		// stopped earlier skips them.
		Invoke("Ship1CBoom", 7.55f);
		Invoke("Boom", 7.65f);
		Invoke("Boom", 7.75f);
		Invoke("Boom", 7.85f);
		Invoke("Boom", 7.95f);

	}
	
	public void Ship1CEnd(){
		Ship1C = false;
		Invoke("LowerCount", 0.1f);
	}
	
	public void Ship1CHit1(){
		S1C.collider2D.enabled = false;
		S1C.renderer.material.color = Color.red;
		
		if (PlayerPrefs.GetInt ("Sound") == 1){
			WoodHit.Play();
		}
	}
	
	public void Ship1CHit2(){
		S1C.collider2D.enabled = true;
		S1C.renderer.material.color = Color.white;
	}
	
	
	public void Ship1CDead1(){
		S1C.renderer.enabled = false;
	}
	
	public void Ship1CDead2(){
		S1C.renderer.material.color = Color.red;
		S1C.renderer.enabled = true;
	}
	
	public void Ship1CInked1(){
		S1C.collider2D.enabled = false;
		S1C.renderer.enabled = false;
	}
	
	public void Ship1CInked2(){
		S1C.renderer.material.color = Color.black;
		S1C.renderer.enabled = true;
	}
	
	
	public void Ship1CBoom(){
		
		if (animShip1C.speed == 1 && Ship1C == true){
			HeadScript.Invoke ("Hit15",0);
			Invoke("LowerCount", 0.1f);
			Invoke("End", 0.8f);
			
			
		}
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {
		
		if (Col.gameObject.name == "Arm1"){

			Health1C--;
			
			// Hit1 turns the collider off and Hit2 turns it back on 0.2 s later, so one swipe
			// contact costs a single point; three contacts reach zero.
			Invoke ("Ship1CHit1",0);
			Invoke ("Ship1CHit2",0.2f);
			
			if (Health1C == 0){
				if (PlayerPrefs.GetInt ("Sound") == 1){
					Smashed.Play();
				}
				
				// Speed 0 cancels the effects of the pending attack.
				animShip1C.speed = 0;
				Invoke ("Ship1CDead1",0);
				Invoke ("Ship1CDead2",0.1f);
				Invoke ("Ship1CDead1",0.2f);
				Invoke ("Ship1CDead2",0.3f);
				Invoke ("Ship1CDead1",0.4f);
				Invoke ("Ship1CDead2",0.5f);
				Invoke ("ShipCcount",0.6f);
				Invoke ("Ship1CEnd",0.6f);
			}
			
		}
			
			if (Col.gameObject.name == "Nuke" && animShip1C.speed == 1 && Ship1C == true){
			
			
			if (PlayerPrefs.GetInt ("Sound") == 1){
				Inked.Play();
			}
			
			animShip1C.speed = 0;
			Invoke ("Ship1CInked1",0);
			Invoke ("Ship1CInked2",0.1f);
			Invoke ("Ship1CInked1",0.2f);
			Invoke ("Ship1CInked2",0.3f);
			Invoke ("Ship1CInked1",0.4f);
			Invoke ("Ship1CInked2",0.5f);
			Invoke ("InkedCount",0.6f);
		}
			
	}
	void LowerCount(){
		S1C.tag = "Untagged";
		Ship1C = false;
	}
	
	void Boom(){
		
		if (animShip1C.speed == 1 && PlayerPrefs.GetInt ("Sound") == 1){
			audio.Play();
		}
	}
	
	void End(){
		S1C.renderer.enabled = false;
	}
	
	
	void ShipCcount(){
		PlayerPrefs.SetInt("BomberShips", PlayerPrefs.GetInt("BomberShips")+1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount")+1);
	}
	void InkedCount(){
		S1C.tag = "Inked";
		Ship1C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount")+1);
	}
}
