/*
 * Runs one three-hit ship in the same way as the other C ships. Ship2CGo resets flag, health,
 * speed, tint and collider and schedules the attack, while Update feeds the Ship2C flag to the
 * animator every frame. Arm2 contacts cost health with a red blink, and zero health freezes and
 * flashes the ship before saved counters rise. A Nuke contact inks it. Everything is sequenced by
 * Invoke and gated on animShip2C.speed still being 1.
 */
using UnityEngine;

public class Ships2C : MonoBehaviour {

	public Head HeadScript;
	public Counter Counter;
	public Animator animShip2C;
	public Swipe Arm2;
	public GameObject S2C;
	
	public int Health2C = 3;
	
	public bool Ship2C = false;
	public AudioSource Inked,WoodHit,Smashed;
	
	void Start (){
		
		// Skips index 0, which Boom plays as audio; at least four AudioSource components are
		// required.
		AudioSource[] audios = GetComponents<AudioSource>();
		Inked = audios[1];
		WoodHit = audios[2];
		Smashed = audios[3];
		
	}
	
	
	void Update () {

		animShip2C.SetBool ("Ship2C", Ship2C);

	}
	
	public void Ship2CGo(){
		Ship2C = true;
		Health2C = 3;
		animShip2C.speed = 1;
		S2C.renderer.material.color = Color.white;
		S2C.collider2D.enabled = true;
		Invoke("Ship2CBoom", 7.55f);
		Invoke("Boom", 7.65f);
		Invoke("Boom", 7.75f);
		Invoke("Boom", 7.85f);
		Invoke("Boom", 7.95f);

	}
	
	public void Ship2CEnd(){
		Ship2C = false;
		Invoke("LowerCount", 0.1f);
	}
	
	public void Ship2CHit1(){
		S2C.collider2D.enabled = false;
		S2C.renderer.material.color = Color.red;
		
		if (PlayerPrefs.GetInt ("Sound") == 1){
			WoodHit.Play();
		}
	}
	
	public void Ship2CHit2(){
		S2C.collider2D.enabled = true;
		S2C.renderer.material.color = Color.white;
	}
	
	
	public void Ship2CDead1(){
		S2C.renderer.enabled = false;
	}
	
	public void Ship2CDead2(){
		S2C.renderer.material.color = Color.red;
		S2C.renderer.enabled = true;
	}
	
	public void Ship2CInked1(){
		S2C.collider2D.enabled = false;
		S2C.renderer.enabled = false;
	}
	
	public void Ship2CInked2(){
		S2C.renderer.material.color = Color.black;
		S2C.renderer.enabled = true;
	}
	
	
	public void Ship2CBoom(){
		
		// Speed 1 and an active flag together mean neither a kill nor ink stopped the ship; then
		// the hit goes to HeadScript, the tag clears 0.1 s later and the sprite hides at 0.8 s.
		if (animShip2C.speed == 1 && Ship2C == true){
			HeadScript.Invoke ("Hit15",0);
			Invoke("LowerCount", 0.1f);
			Invoke("End", 0.8f);
			
			
		}
	}
	
	public void OnCollisionEnter2D (Collision2D Col) {
		
		if (Col.gameObject.name == "Arm2"){
			
			Health2C--;
			
			Invoke ("Ship2CHit1",0);
			Invoke ("Ship2CHit2",0.2f);
			
			if (Health2C == 0){
				if (PlayerPrefs.GetInt ("Sound") == 1){
					Smashed.Play();
				}
				
				// Freezing the animator also disarms Ship2CBoom and Boom; the blink then
				// alternates hidden and red every 0.1 s, ending visible at 0.5 s before counting
				// at 0.6 s.
				animShip2C.speed = 0;
				Invoke ("Ship2CDead1",0);
				Invoke ("Ship2CDead2",0.1f);
				Invoke ("Ship2CDead1",0.2f);
				Invoke ("Ship2CDead2",0.3f);
				Invoke ("Ship2CDead1",0.4f);
				Invoke ("Ship2CDead2",0.5f);
				Invoke ("ShipCcount",0.6f);
				Invoke ("Ship2CEnd",0.6f);
			}
			
		}
			
			if (Col.gameObject.name == "Nuke" && animShip2C.speed == 1 && Ship2C == true){
			
			
			if (PlayerPrefs.GetInt ("Sound") == 1){
				Inked.Play();
			}
			
			animShip2C.speed = 0;
			Invoke ("Ship2CInked1",0);
			Invoke ("Ship2CInked2",0.1f);
			Invoke ("Ship2CInked1",0.2f);
			Invoke ("Ship2CInked2",0.3f);
			Invoke ("Ship2CInked1",0.4f);
			Invoke ("Ship2CInked2",0.5f);
			Invoke ("InkedCount",0.6f);
		}
			
	}
	void LowerCount(){
		S2C.tag = "Untagged";
		Ship2C = false;
	}
	
	void Boom(){
		
		if (animShip2C.speed == 1 && PlayerPrefs.GetInt ("Sound") == 1){
			audio.Play();
		}
	}
	
	void End(){
		S2C.renderer.enabled = false;
	}
	
	
	void ShipCcount(){
		PlayerPrefs.SetInt("BomberShips", PlayerPrefs.GetInt("BomberShips")+1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount")+1);
	}
	void InkedCount(){
		S2C.tag = "Inked";
		Ship2C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount")+1);
	}
}
