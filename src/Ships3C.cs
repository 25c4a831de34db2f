/*
 * Runs one three-hit ship. Ship3CGo resets its state and arms an attack at 7.55 s with four Boom
 * sounds after it, and Update mirrors the Ship3C flag into the animator. Arm3 contacts lower
 * health with a short red blink, and reaching zero stops the animator, flashes the ship and raises
 * saved totals. A Nuke contact flashes it black and counts an inking instead. The Invoke timers
 * only take effect while animShip3C.speed remains 1.
 */
using UnityEngine;

public class Ships3C : MonoBehaviour {

	public Head HeadScript;
	public Counter Counter;
	public Animator animShip3C;
	public Swipe Arm3;
	public GameObject S3C;
	
	public int Health3C = 3;
	
	public bool Ship3C = false;
	public AudioSource Inked,WoodHit,Smashed;
	
	void Start (){
		
		// Index 0 stays free for Boom's audio shortcut; four AudioSource components must exist.
		AudioSource[] audios = GetComponents<AudioSource>();
		Inked = audios[1];
		WoodHit = audios[2];
		Smashed = audios[3];
		
	}
	
	
	void Update () {

		animShip3C.SetBool ("Ship3C", Ship3C);

	}
	
	public void Ship3CGo(){
		Ship3C = true;
		Health3C = 3;
		animShip3C.speed = 1;
		S3C.renderer.material.color = Color.white;
		S3C.collider2D.enabled = true;
		Invoke("Ship3CBoom", 7.55f);
		Invoke("Boom", 7.65f);
		Invoke("Boom", 7.75f);
		Invoke("Boom", 7.85f);
		Invoke("Boom", 7.95f);

	}
	
	public void Ship3CEnd(){
		Ship3C = false;
		Invoke("LowerCount", 0.1f);
	}
	
	public void Ship3CHit1(){
		S3C.collider2D.enabled = false;
		S3C.renderer.material.color = Color.red;
		
		// Sound plays only when the saved Sound setting is exactly 1; a missing key reads as 0, so
		// the game stays silent.
		if (PlayerPrefs.GetInt ("Sound") == 1){
			WoodHit.Play();
		}
	}
	
	public void Ship3CHit2(){
		S3C.collider2D.enabled = true;
		S3C.renderer.material.color = Color.white;
	}
	
	
	public void Ship3CDead1(){
		S3C.renderer.enabled = false;
	}
	
	public void Ship3CDead2(){
		S3C.renderer.material.color = Color.red;
		S3C.renderer.enabled = true;
	}
	
	public void Ship3CInked1(){
		S3C.collider2D.enabled = false;
		S3C.renderer.enabled = false;
	}
	
	public void Ship3CInked2(){
		S3C.renderer.material.color = Color.black;
		S3C.renderer.enabled = true;
	}
	
	
	public void Ship3CBoom(){
		
		if (animShip3C.speed == 1 && Ship3C == true){
			HeadScript.Invoke ("Hit15",0);
			Invoke("LowerCount", 0.1f);
			Invoke("End", 0.8f);
			
			
		}
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {
		
		if (Col.gameObject.name == "Arm3"){
			
			Health3C--;
			
			Invoke ("Ship3CHit1",0);
			Invoke ("Ship3CHit2",0.2f);
			
			if (Health3C == 0){
				if (PlayerPrefs.GetInt ("Sound") == 1){
					Smashed.Play();
				}
				
				animShip3C.speed = 0;
				Invoke ("Ship3CDead1",0);
				Invoke ("Ship3CDead2",0.1f);
				Invoke ("Ship3CDead1",0.2f);
				Invoke ("Ship3CDead2",0.3f);
				Invoke ("Ship3CDead1",0.4f);
				Invoke ("Ship3CDead2",0.5f);
				Invoke ("ShipCcount",0.6f);
				Invoke ("Ship3CEnd",0.6f);
			}
			
		}
			
			// Inking requires the ship still moving and active, so a nuke cannot ink a ship
			// already destroyed or inked; this path never runs Ship3CEnd, and InkedCount leaves
			// the tag as Inked.
			if (Col.gameObject.name == "Nuke" && animShip3C.speed == 1 && Ship3C == true){
			
			
			if (PlayerPrefs.GetInt ("Sound") == 1){
				Inked.Play();
			}
			
			animShip3C.speed = 0;
			Invoke ("Ship3CInked1",0);
			Invoke ("Ship3CInked2",0.1f);
			Invoke ("Ship3CInked1",0.2f);
			Invoke ("Ship3CInked2",0.3f);
			Invoke ("Ship3CInked1",0.4f);
			Invoke ("Ship3CInked2",0.5f);
			Invoke ("InkedCount",0.6f);
		}
			
	}
	void LowerCount(){
		S3C.tag = "Untagged";
		Ship3C = false;
	}
	
	void Boom(){
		
		if (animShip3C.speed == 1 && PlayerPrefs.GetInt ("Sound") == 1){
			audio.Play();
		}
	}
	
	void End(){
		S3C.renderer.enabled = false;
	}
	
	
	void ShipCcount(){
		PlayerPrefs.SetInt("BomberShips", PlayerPrefs.GetInt("BomberShips")+1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount")+1);
	}
	/// <summary>
	/// Tags the object Inked rather than Untagged, and adds one to the saved InkCount (GetInt gives
	/// 0 when the key is absent).
	/// </summary>
	void InkedCount(){
		S3C.tag = "Inked";
		Ship3C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount")+1);
	}
}
