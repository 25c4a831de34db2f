/*
 * Controls one ship that Ship2BGo starts, with a stab and its sound scheduled 3.1 seconds later.
 * The stab only reaches HeadScript while animator speed is still 1. A collision with Arm2 or Nuke
 * sets speed to 0 and flashes the sprite for 0.6 seconds, then updates PlayerPrefs counters and
 * the ship's tag. Update copies the Ship2B flag into the animator each frame.
 */
using UnityEngine;

public class Ships2B : MonoBehaviour
{
	public Head HeadScript;
	public Animator animShip2B; 	
	public Swipe Arm2;
	public GameObject S2B;
	public bool Ship2B;
	public bool Stab2B; 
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
// Ship2B is set false by Ship2BEnd, Ship2BStab and InkedCount, and the animator sees the change on
// the next Update.
animShip2B.SetBool("Ship2B", Ship2B); 
}

//---------------------------------------------------------------------
public void Ship2BGo()//Go 1
{
 Ship2B = true; 
 animShip2B.speed = 1f; 
 S2B.renderer.material.color = Color.white;
 S2B.collider2D.enabled = true;
 Invoke("Ship2BStab", 3.1f);
 Invoke("Stab", 3.1f);
}

public void Ship2BEnd() //End 1
{
 Ship2B = false ;
 Invoke("LowerCount", 0.1f);
} 

//Collide Hit 1
public void Ship2BHit1()//Collide 1
{
 S2B.collider2D.enabled = false; 
 S2B.renderer.material.color = Color.red;
}

public void Ship2BHit2()//Collide 2 //Repeat rowHitColour:3 = finished
{
 S2B.collider2D.enabled = true; 
 S2B.renderer.material.color = Color.white;
}

public void Ship2BDead1()//Collide 1  //Repeat rowDead:4 = finished
{
 S2B.renderer.enabled = false;
}

public void Ship2BDead2()//Collide 2
{
 S2B.renderer.material.color = Color.red;
 S2B.renderer.enabled = true;
}

 //Ink Hit 1
public void Ship2BInked1()//Collide 1
{
 S2B.collider2D.enabled = false; 
 S2B.renderer.enabled = false;
}

public void Ship2BInked2()//Collide 2
{
 S2B.renderer.material.color = Color.black;
 S2B.renderer.enabled = true;
}


void Stab()
{
	if(animShip2B.speed == 1 && PlayerPrefs.GetInt("Sound") == 1) {
		audio.Play();
	}
}

public void Ship2BStab()//S 2 Stab
{
 if(animShip2B.speed == 1)
 {
  // Example: Arm2 hits at 1 s and speed becomes 0, so this check fails at 3.1 s and no Hit10 is
  // sent.
  Ship2B = false; 
  HeadScript.Invoke("Hit10", 0);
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
   S2B.tag = "Inked";
   Ship2B = false;
   PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt("InkCount")+ 1); 
}

void LowerCount()
{  
  S2B.tag = "Untagged";
}

//Check if Ninja has died.
public void OnCollisionEnter2D(Collision2D Col) 
{
 // The speed check makes a second Arm2 contact during the 0.6 s flash do nothing, since speed is
 // already 0.
 if (Col.gameObject.name == "Arm2" && animShip2B.speed == 1)//Ninja Arm 2
 {
 if(PlayerPrefs.GetInt("Sound") == 1) {Smashed.Play();}
 
 animShip2B.speed = 0; 
 Invoke("Ship2BDead1", 0);
 Invoke("Ship2BDead2", 0.1f);

 Invoke("Ship2BDead1", 0.2f);
 Invoke("Ship2BDead2", 0.3f);
 
 Invoke("Ship2BDead1", 0.4f);
 Invoke("Ship2BDead2", 0.5f);

  // Both run at 0.6 s, after the last red frame at 0.5 s, and End then untags the ship 0.1 s
  // later.
  Invoke("ShipBcount", 0.6f); 
  Invoke("Ship2BEnd", 0.6f); 
 }

//Check if Ninja Nuke has hit a ninja. 
 if (Col.gameObject.name == "Nuke" && animShip2B.speed == 1 && Ship2B)//Ninja Arm 2 Nuke  InSide
 {
  if(PlayerPrefs.GetInt("Sound") == 1) {Inked.Play();}
 
  animShip2B.speed = 0; 
  Invoke("Ship2BInked1", 0);
  Invoke("Ship2BInked2", 0.1f);

  Invoke("Ship2BInked1", 0.2f);
  Invoke("Ship2BInked2", 0.3f);
 
  Invoke("Ship2BInked1", 0.4f);
  Invoke("Ship2BInked2", 0.5f);
  
  Invoke("InkedCount", 0.6f); 
 }
}
}
