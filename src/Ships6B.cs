/*
 * Runs one ship: Ship6BGo launches it with a white colour and an active collider, and 3.1 seconds
 * later a stab reaches HeadScript if animator speed is still 1. Arm6 and Nuke contacts share the
 * same guard of speed 1 with Ship6B set. Each one freezes the animator, blinks the sprite and
 * finishes 0.6 seconds later with PlayerPrefs updates.
 */
using UnityEngine;

public class Ships6B : MonoBehaviour
{
	public Head HeadScript;
	public Animator animShip6B; 	
	public Swipe Arm6;
	public GameObject S6B;
	public bool Ship6B;
	public bool Stab6B; 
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
animShip6B.SetBool("Ship6B", Ship6B); 
}

//---------------------------------------------------------------------
public void Ship6BGo()//Go 1
{
 Ship6B = true; 
 animShip6B.speed = 1f; 
 S6B.renderer.material.color = Color.white;
 S6B.collider2D.enabled = true;
 Invoke("Ship6BStab", 3.1f);
 Invoke("Stab", 3.1f);
}

public void Ship6BEnd() //End 1
{
 Ship6B = false ;
 Invoke("LowerCount", 0.1f);
} 

//Collide Hit 1
public void Ship6BHit1()//Collide 1
{
 S6B.collider2D.enabled = false; 
 S6B.renderer.material.color = Color.red;
}

public void Ship6BHit2()//Collide 2 //Repeat rowHitColour:3 = finished
{
 S6B.collider2D.enabled = true; 
 S6B.renderer.material.color = Color.white;
}

public void Ship6BDead1()//Collide 1  //Repeat rowDead:4 = finished
{
 S6B.renderer.enabled = false;
}

public void Ship6BDead2()//Collide 2
{
 S6B.renderer.material.color = Color.red;
 S6B.renderer.enabled = true;
}

 //Ink Hit 1
public void Ship6BInked1()//Collide 1
{
 S6B.collider2D.enabled = false; 
 // Turning the collider off on each ink blink stops further contacts during the flash.
 S6B.renderer.enabled = false;
}

public void Ship6BInked2()//Collide 2
{
 S6B.renderer.material.color = Color.black;
 S6B.renderer.enabled = true;
}


void Stab()
{
	if(animShip6B.speed == 1 && PlayerPrefs.GetInt("Sound") == 1) {
		audio.Play();
	}
}

public void Ship6BStab()//S 6 Stab
{
 if(animShip6B.speed == 1)
 {
  Ship6B = false; 
  HeadScript.Invoke("Hit10", 0);
  // Runs 0.1 s later, untagging the ship after HeadScript has been told to run Hit10.
  Invoke("LowerCount", 0.1f);
 }
}

void ShipBcount()
{
   PlayerPrefs.SetInt ("NinjaShips", PlayerPrefs.GetInt("NinjaShips")+ 1);
   PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt("ShipCount")+ 1);
}
void InkedCount()
{
   S6B.tag = "Inked";
   Ship6B = false;
   PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt("InkCount")+ 1); 
}

void LowerCount()
{  
  S6B.tag = "Untagged";
}

//Check if Ninja has died.
public void OnCollisionEnter2D(Collision2D Col) 
{
 // Ship6B must be true too, so once a stab has cleared the flag the arm can no longer smash the
 // ship.
 if (Col.gameObject.name == "Arm6" && animShip6B.speed == 1 && Ship6B)//Ninja Arm 6
 {
 if(PlayerPrefs.GetInt("Sound") == 1) {Smashed.Play();}
 
 // Freezing first means the scheduled Ship6BStab and Stab find speed 0 and do nothing.
 animShip6B.speed = 0; 
 Invoke("Ship6BDead1", 0);
 Invoke("Ship6BDead2", 0.1f);

 Invoke("Ship6BDead1", 0.2f);
 Invoke("Ship6BDead2", 0.3f);
 
 Invoke("Ship6BDead1", 0.4f);
 Invoke("Ship6BDead2", 0.5f);

  Invoke("ShipBcount", 0.6f); 
  // End clears Ship6B and then untags the ship at 0.7 s.
  Invoke("Ship6BEnd", 0.6f); 
 }

//Check if Ninja Nuke has hit a ninja. 
 if (Col.gameObject.name == "Nuke" && animShip6B.speed == 1 && Ship6B)//Ninja Arm 6 Nuke  InSide
 {
  if(PlayerPrefs.GetInt("Sound") == 1) {Inked.Play();}
 
  animShip6B.speed = 0; 
  Invoke("Ship6BInked1", 0);
  Invoke("Ship6BInked2", 0.1f);

  Invoke("Ship6BInked1", 0.2f);
  Invoke("Ship6BInked2", 0.3f);
 
  Invoke("Ship6BInked1", 0.4f);
  Invoke("Ship6BInked2", 0.5f);
  
  // Inked, not Untagged, is left on the ship, because this path never schedules LowerCount.
  Invoke("InkedCount", 0.6f); 
 }
}
}
