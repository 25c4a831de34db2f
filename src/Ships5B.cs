/*
 * Handles one ship from launch to outcome. Ship5BGo sets it running and schedules Ship5BStab plus
 * its stab sound at 3.1 seconds, and if the ship is still running then, it hands a hit to
 * HeadScript. Before that, an Arm5 or Nuke contact freezes the animator, blinks the sprite and
 * updates the PlayerPrefs counts for smashed or inked ships.
 */
using UnityEngine;

public class Ships5B : MonoBehaviour
{
	public Head HeadScript;
	public Animator animShip5B; 	
	public Swipe Arm5;
	public GameObject S5B;
	public bool Ship5B;
	public bool Stab5B; 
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
animShip5B.SetBool("Ship5B", Ship5B); 
}

//---------------------------------------------------------------------
public void Ship5BGo()//Go 1
{
 Ship5B = true; 
 animShip5B.speed = 1f; 
 // Resets the red or black tint left by an earlier smash or ink, so the ship can be reused.
 S5B.renderer.material.color = Color.white;
 S5B.collider2D.enabled = true;
 Invoke("Ship5BStab", 3.1f);
 Invoke("Stab", 3.1f);
}

public void Ship5BEnd() //End 1
{
 Ship5B = false ;
 Invoke("LowerCount", 0.1f);
} 

//Collide Hit 1
public void Ship5BHit1()//Collide 1
{
 S5B.collider2D.enabled = false; 
 S5B.renderer.material.color = Color.red;
}

public void Ship5BHit2()//Collide 2 //Repeat rowHitColour:3 = finished
{
 S5B.collider2D.enabled = true; 
 S5B.renderer.material.color = Color.white;
}

public void Ship5BDead1()//Collide 1  //Repeat rowDead:4 = finished
{
 // Hides the ship without touching the collider, so in the Arm5 path the collider stays on while
 // the ship blinks.
 S5B.renderer.enabled = false;
}

public void Ship5BDead2()//Collide 2
{
 S5B.renderer.material.color = Color.red;
 S5B.renderer.enabled = true;
}

 //Ink Hit 1
public void Ship5BInked1()//Collide 1
{
 S5B.collider2D.enabled = false; 
 S5B.renderer.enabled = false;
}

public void Ship5BInked2()//Collide 2
{
 S5B.renderer.material.color = Color.black;
 S5B.renderer.enabled = true;
}


void Stab()
{
	if(animShip5B.speed == 1 && PlayerPrefs.GetInt("Sound") == 1) {
		audio.Play();
	}
}

public void Ship5BStab()//S 5 Stab
{
 if(animShip5B.speed == 1)
 {
  Ship5B = false; 
  HeadScript.Invoke("Hit10", 0);
  Invoke("LowerCount", 0.1f);
 }
}

void ShipBcount()
{
   // One smash adds 1 to both keys, so for example 4 and 9 become 5 and 10.
   PlayerPrefs.SetInt ("NinjaShips", PlayerPrefs.GetInt("NinjaShips")+ 1);
   PlayerPrefs.SetInt ("ShipCount", PlayerPrefs.GetInt("ShipCount")+ 1);
}
void InkedCount()
{
   S5B.tag = "Inked";
   Ship5B = false;
   PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt("InkCount")+ 1); 
}

void LowerCount()
{  
  S5B.tag = "Untagged";
}

//Check if Ninja has died.
public void OnCollisionEnter2D(Collision2D Col) 
{
 // Requiring speed 1 ignores Arm5 contacts on a ship already frozen by a smash or an ink.
 if (Col.gameObject.name == "Arm5" && animShip5B.speed == 1)//Ninja Arm 5
 {
 if(PlayerPrefs.GetInt("Sound") == 1) {Smashed.Play();}
 
 animShip5B.speed = 0; 
 Invoke("Ship5BDead1", 0);
 Invoke("Ship5BDead2", 0.1f);

 Invoke("Ship5BDead1", 0.2f);
 Invoke("Ship5BDead2", 0.3f);
 
 Invoke("Ship5BDead1", 0.4f);
 Invoke("Ship5BDead2", 0.5f);

  Invoke("ShipBcount", 0.6f); 
  Invoke("Ship5BEnd", 0.6f); 
 }

//Check if Ninja Nuke has hit a ninja. 
 if (Col.gameObject.name == "Nuke" && animShip5B.speed == 1 && Ship5B)//Ninja Arm 5 Nuke  InSide
 {
  // The nuke needs both speed 1 and the Ship5B flag, so it misses a ship whose stab has already
  // cleared the flag.
  if(PlayerPrefs.GetInt("Sound") == 1) {Inked.Play();}
 
  animShip5B.speed = 0; 
  Invoke("Ship5BInked1", 0);
  Invoke("Ship5BInked2", 0.1f);

  Invoke("Ship5BInked1", 0.2f);
  Invoke("Ship5BInked2", 0.3f);
 
  Invoke("Ship5BInked1", 0.4f);
  Invoke("Ship5BInked2", 0.5f);
  
  Invoke("InkedCount", 0.6f); 
 }
}
}
