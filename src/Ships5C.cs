/*
 * Runs one three-hit ship. Ship5CGo resets and launches it, and Update passes the Ship5C flag to
 * the animator each frame. Arm5 contacts blink it red and lower health, and the last one freezes
 * it, flashes it out and bumps saved totals. A Nuke contact inks it black. The timed attack and
 * sounds check that animShip5C.speed is still 1.
 */
using UnityEngine;

public class Ships5C : MonoBehaviour {

	public Head HeadScript;
	public Counter Counter;
	public Animator animShip5C;
	public Swipe Arm5;
	public GameObject S5C;
	
	public int Health5C = 3;
	
	public bool Ship5C = false;
	public AudioSource Inked,WoodHit,Smashed;
	
	void Start (){
		
		// Index 0 is kept for Boom's audio shortcut; four AudioSource components are needed.
		AudioSource[] audios = GetComponents<AudioSource>();
		Inked = audios[1];
		WoodHit = audios[2];
		Smashed = audios[3];
		
	}
	
	
	void Update () {

		animShip5C.SetBool ("Ship5C", Ship5C);

	}
	
	public void Ship5CGo(){
		Ship5C = true;
		Health5C = 3;
		animShip5C.speed = 1;
		S5C.renderer.material.color = Color.white;
		S5C.collider2D.enabled = true;
		Invoke("Ship5CBoom", 7.55f);
		Invoke("Boom", 7.65f);
		Invoke("Boom", 7.75f);
		Invoke("Boom", 7.85f);
		Invoke("Boom", 7.95f);

	}
	
	/// <summary>
	/// Runs 0.6 s after the lethal hit, once the flash is done; the flag drops at once so Update
	/// passes false to the animator next frame, and the tag clears 0.1 s later.
	/// </summary>
	public void Ship5CEnd(){
		Ship5C = false;
		Invoke("LowerCount", 0.1f);
	}
	
	public void Ship5CHit1(){
		S5C.collider2D.enabled = false;
		S5C.renderer.material.color = Color.red;
		
		if (PlayerPrefs.GetInt ("Sound") == 1){
			WoodHit.Play();
		}
	}
	
	public void Ship5CHit2(){
		S5C.collider2D.enabled = true;
		S5C.renderer.material.color = Color.white;
	}
	
	
	public void Ship5CDead1(){
		S5C.renderer.enabled = false;
	}
	
	public void Ship5CDead2(){
		S5C.renderer.material.color = Color.red;
		S5C.renderer.enabled = true;
	}
	
	public void Ship5CInked1(){
		S5C.collider2D.enabled = false;
		S5C.renderer.enabled = false;
	}
	
	public void Ship5CInked2(){
		S5C.renderer.material.color = Color.black;
		S5C.renderer.enabled = true;
	}
	
	
	public void Ship5CBoom(){
		
		if (animShip5C.speed == 1 && Ship5C == true){
			HeadScript.Invoke ("Hit15",0);
			Invoke("LowerCount", 0.1f);
			Invoke("End", 0.8f);
			
			
		}
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {
		
		if (Col.gameObject.name == "Arm5"){
			
			Health5C--;
			
			Invoke ("Ship5CHit1",0);
			Invoke ("Ship5CHit2",0.2f);
			
			// Health starts at 3 from Ship5CGo, so the third Arm5 contact lands here, e.g. 3 to 2
			// to 1 to 0.
			if (Health5C == 0){
				if (PlayerPrefs.GetInt ("Sound") == 1){
					Smashed.Play();
				}
				
				animShip5C.speed = 0;
				Invoke ("Ship5CDead1",0);
				Invoke ("Ship5CDead2",0.1f);
				Invoke ("Ship5CDead1",0.2f);
				Invoke ("Ship5CDead2",0.3f);
				Invoke ("Ship5CDead1",0.4f);
				Invoke ("Ship5CDead2",0.5f);
				Invoke ("ShipCcount",0.6f);
				Invoke ("Ship5CEnd",0.6f);
			}
			
		}
			
			if (Col.gameObject.name == "Nuke" && animShip5C.speed == 1 && Ship5C == true){
			
			
			if (PlayerPrefs.GetInt ("Sound") == 1){
				Inked.Play();
			}
			
			animShip5C.speed = 0;
			Invoke ("Ship5CInked1",0);
			Invoke ("Ship5CInked2",0.1f);
			Invoke ("Ship5CInked1",0.2f);
			Invoke ("Ship5CInked2",0.3f);
			Invoke ("Ship5CInked1",0.4f);
			Invoke ("Ship5CInked2",0.5f);
			Invoke ("InkedCount",0.6f);
		}
			
	}
	void LowerCount(){
		S5C.tag = "Untagged";
		Ship5C = false;
	}
	
	void Boom(){
		
		if (animShip5C.speed == 1 && PlayerPrefs.GetInt ("Sound") == 1){
			audio.Play();
		}
	}
	
	/// <summary>
	/// Only hides the sprite; it is scheduled 0.8 s after a landed attack, after LowerCount has
	/// already untagged the object.
	/// </summary>
	void End(){
		S5C.renderer.enabled = false;
	}
	
	
	void ShipCcount(){
		PlayerPrefs.SetInt("BomberShips", PlayerPrefs.GetInt("BomberShips")+1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount")+1);
	}
	void InkedCount(){
		S5C.tag = "Inked";
		Ship5C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount")+1);
	}
}
