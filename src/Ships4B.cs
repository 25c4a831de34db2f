/*
 * Works like a ship controller with a delayed collider: Ship4BGo turns the collider off and
 * Collider() turns it on 1.08 seconds later, so contacts before then are missed. An Arm4 contact
 * freezes the animator, blinks the sprite red and counts a smash. A Nuke contact is checked twice:
 * once when it starts, and again 0.2 seconds later in InkDelay, which inks the ship only if the
 * nuke's collider is still enabled and the ship still runs.
 */
using UnityEngine;

public class Ships4B : MonoBehaviour
{
	public Head HeadScript;
	public Animator animShip4B; 	
	public Swipe Arm4;
	public GameObject S4B;
	public bool Ship4B;
	public bool Stab4B; 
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
animShip4B.SetBool("Ship4B", Ship4B); 
}

//---------------------------------------------------------------------
public void Ship4BGo()//Go 1
{
 Ship4B = true; 
 animShip4B.speed = 1f; 
 S4B.renderer.material.color = Color.white;
 S4B.collider2D.enabled = false;
 Invoke("Ship4BStab", 3.1f);
 Invoke("Stab", 3.1f);
 // Before 1.08 s the ship has no active collider, so neither an arm nor the nuke can hit it.
 Invoke("Collider", 1.08f);
}

public void Ship4BEnd() //End 1
{
 Ship4B = false ;
 Invoke("LowerCount", 0.1f);
} 

//Collide Hit 1
public void Ship4BHit1()//Collide 1
{
 S4B.collider2D.enabled = false; 
 S4B.renderer.material.color = Color.red;
}

public void Ship4BHit2()//Collide 2 //Repeat rowHitColour:3 = finished
{
 S4B.collider2D.enabled = true; 
 S4B.renderer.material.color = Color.white;
}

public void Ship4BDead1()//Collide 1  //Repeat rowDead:4 = finished
{
 S4B.renderer.enabled = false;
}

public void Ship4BDead2()//Collide 2
{
 S4B.renderer.material.color = Color.red;
 S4B.renderer.enabled = true;
}

 //Ink Hit 1
public void Ship4BInked1()//Collide 1
{
 S4B.collider2D.enabled = false; 
 S4B.renderer.enabled = false;
}

public void Ship4BInked2()//Collide 2
{
 S4B.renderer.material.color = Color.black;
 S4B.renderer.enabled = true;
}


void Stab()
{
	if(animShip4B.speed == 1 && PlayerPrefs.GetInt("Sound") == 1) {
		audio.Play();
	}
}

public void Ship4BStab()//S 4 Stab
{
 if(animShip4B.speed == 1)
 {
  Ship4B = false; 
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
   S4B.tag = "Inked";
   Ship4B = false;
   PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt("InkCount")+ 1); 
}

void LowerCount()
{  
  S4B.tag = "Untagged";
}

void Collider()
{
S4B.collider2D.enabled = true;
}

//Check if Ninja has died.
public void OnCollisionEnter2D(Collision2D Col) 
{
 if (Col.gameObject.name == "Arm4")//Ninja Arm 4
 {
 if(PlayerPrefs.GetInt("Sound") == 1) {Smashed.Play();}
 // Disabling the collider stops new contacts, since this branch itself has no speed or flag check.
 S4B.collider2D.enabled = false;
 
 animShip4B.speed = 0; 
 Invoke("Ship4BDead1", 0);
 Invoke("Ship4BDead2", 0.1f);

 Invoke("Ship4BDead1", 0.2f);
 Invoke("Ship4BDead2", 0.3f);
 
 Invoke("Ship4BDead1", 0.4f);
 Invoke("Ship4BDead2", 0.5f);

  Invoke("ShipBcount", 0.6f); 
  Invoke("Ship4BEnd", 0.6f); 
 }

//Check if Ninja Nuke has hit a ninja. 
 if (Col.gameObject.name == "Nuke" && GameObject.Find("Nuke").collider2D.enabled)//Ninja Arm 4 Nuke  InSide
 {
 // If the nuke's collider is off by 0.2 s after contact, InkDelay finds it disabled and the ship
 // is not inked.
 Invoke("InkDelay", 0.2f);
  
 }
}
void InkDelay()
{
 // Speed and Ship4B are checked only here, after the delay, so a stab that landed during the wait
 // blocks the ink.
 if(GameObject.Find("Nuke").collider2D.enabled && animShip4B.speed == 1 && Ship4B)//Ninja Arm 4 Nuke  InSide
 {
  if(PlayerPrefs.GetInt("Sound") == 1) {Inked.Play();}
 
  animShip4B.speed = 0; 
  Invoke("Ship4BInked1", 0);
  Invoke("Ship4BInked2", 0.1f);

  Invoke("Ship4BInked1", 0.2f);
  Invoke("Ship4BInked2", 0.3f);
 
  Invoke("Ship4BInked1", 0.4f);
  Invoke("Ship4BInked2", 0.5f);
  
  // Tags the ship Inked at 0.6 s, after the last black frame.
  Invoke("InkedCount", 0.6f);   
 }
}
}
