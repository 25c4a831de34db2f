/*
 * Animates a single ship whose attack lands on HeadScript 3.1 seconds after Ship3BGo unless it is
 * stopped first. An Arm3 contact stops it by freezing the animator and ends in a red blink plus
 * two PlayerPrefs increments. A Nuke contact freezes it, blinks it black and counts an ink. Every
 * delayed step goes through Invoke by method name.
 */
using UnityEngine;

public class Ships3B : MonoBehaviour
{
	public Head HeadScript;
	public Animator animShip3B; 	
	public Swipe Arm3;
	public GameObject S3B;
	public bool Ship3B;
	public bool Stab3B; 
	public Counter Counter; 
	public AudioSource Inked;
	public AudioSource Smashed;
	
void Start()
{
	AudioSource[] aSource = GetComponents<AudioSource>();
	Inked = aSource[1];
	Smashed = aSource[2];	
}
	
void Update()
{
// The string must match a bool parameter in the animator controller.
animShip3B.SetBool("Ship3B", Ship3B); 
}

//---------------------------------------------------------------------
public void Ship3BGo()//Go 1
{
 Ship3B = true; 
 animShip3B.speed = 1f; 
 S3B.renderer.material.color = Color.white;
 S3B.collider2D.enabled = true;
 Invoke("Ship3BStab", 3.1f);
 Invoke("Stab", 3.1f);
}

public void Ship3BEnd() //End 1
{
 Ship3B = false ;
 Invoke("LowerCount", 0.1f);
} 

//Collide Hit 1
public void Ship3BHit1()//Collide 1
{
 S3B.collider2D.enabled = false; 
 S3B.renderer.material.color = Color.red;
}

public void Ship3BHit2()//Collide 2 //Repeat rowHitColour:3 = finished
{
 // Restores what Ship3BHit1 changed: the collider goes back on and the colour back to white.
 S3B.collider2D.enabled = true; 
 S3B.renderer.material.color = Color.white;
}

public void Ship3BDead1()//Collide 1  //Repeat rowDead:4 = finished
{
 S3B.renderer.enabled = false;
}

public void Ship3BDead2()//Collide 2
{
 S3B.renderer.material.color = Color.red;
 S3B.renderer.enabled = true;
}

 //Ink Hit 1
public void Ship3BInked1()//Collide 1
{
 S3B.collider2D.enabled = false; 
 // Each of the three ink blinks also turns the collider off, so further contacts are ignored from
 // the first blink at 0 s.
 S3B.renderer.enabled = false;
}

public void Ship3BInked2()//Collide 2
{
 S3B.renderer.material.color = Color.black;
 S3B.renderer.enabled = true;
}


void Stab()
{
	if(animShip3B.speed == 1 && PlayerPrefs.GetInt("Sound") == 1) {
		audio.Play();
	}
}

public void Ship3BStab()//S 3 Stab
{
 if(animShip3B.speed == 1)
 {
  Ship3B = false; 
  HeadScript.Invoke("Hit10", 0);
  // Untags the ship 0.1 s after the stab; PlayerPrefs counters are not touched on this path.
  Invoke("LowerCount", 0.1f);
 }
}

void ShipBcount()
{
   // PlayerPrefs.GetInt returns 0 for a missing key, so the first smash stores 1 in both counters.
   PlayerPrefs.SetInt ("NinjaShips", PlayerPrefs.GetInt("NinjaShips")+ 1);
   PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt("ShipCount")+ 1);
}
void InkedCount()
{
   S3B.tag = "Inked";
   Ship3B = false;
   PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt("InkCount")+ 1); 
}

void LowerCount()
{  
  S3B.tag = "Untagged";
}

//Check if Ninja has died.
public void OnCollisionEnter2D(Collision2D Col) 
{
 if (Col.gameObject.name == "Arm3" && animShip3B.speed == 1)//Ninja Arm 3
 {
 if(PlayerPrefs.GetInt("Sound") == 1) {Smashed.Play();}
 
 animShip3B.speed = 0; 
 Invoke("Ship3BDead1", 0);
 Invoke("Ship3BDead2", 0.1f);

 Invoke("Ship3BDead1", 0.2f);
 Invoke("Ship3BDead2", 0.3f);
 
 Invoke("Ship3BDead1", 0.4f);
 Invoke("Ship3BDead2", 0.5f);

  Invoke("ShipBcount", 0.6f); 
  Invoke("Ship3BEnd", 0.6f); 
 }

//Check if Ninja Nuke has hit a ninja. 
 if (Col.gameObject.name == "Nuke" && animShip3B.speed == 1 && Ship3B)//Ninja Arm 3 Nuke  InSide
 {
  if(PlayerPrefs.GetInt("Sound") == 1) {Inked.Play();}
 
  // Speed 0 blocks the pending Ship3BStab and Stab, which both check for 1.
  animShip3B.speed = 0; 
  Invoke("Ship3BInked1", 0);
  Invoke("Ship3BInked2", 0.1f);

  Invoke("Ship3BInked1", 0.2f);
  Invoke("Ship3BInked2", 0.3f);
 
  Invoke("Ship3BInked1", 0.4f);
  Invoke("Ship3BInked2", 0.5f);
  
  Invoke("InkedCount", 0.6f); 
 }
}
}
