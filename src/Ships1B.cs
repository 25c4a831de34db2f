/*
 * Runs one animated ship's lifecycle: Ship1BGo starts it and schedules Ship1BStab and its sound
 * 3.1 seconds later, and these pass a hit to HeadScript only if the ship is still running.
 * Animator speed doubles as that running state, since the Arm1 and Nuke collision paths set it to
 * 0 before flashing the sprite and updating PlayerPrefs counters.
 */
using UnityEngine;

public class Ships1B : MonoBehaviour
{
	public Head HeadScript;
	public Animator animShip1B; 	
	public Swipe Arm1;
	public GameObject S1B;
	public bool Ship1B;
	public bool Stab1B; 
	public Counter Counter; 
	public AudioSource Inked;
	public AudioSource Smashed;
	
void Start()
{
	AudioSource[] aSource = GetComponents<AudioSource>();
	// Indexes 1 and 2 are the ink and smash sounds, so at least three AudioSource components are
	// required or this throws.
	Inked = aSource[1];
	Smashed = aSource[2];	
}
	
void Update()
{
animShip1B.SetBool("Ship1B", Ship1B); 
}

//---------------------------------------------------------------------
public void Ship1BGo()//Go 1
{
 Ship1B = true; 
 animShip1B.speed = 1f; 
 S1B.renderer.material.color = Color.white;
 S1B.collider2D.enabled = true;
 // Invoke finds methods by name string, so renaming Ship1BStab or Stab breaks this without a
 // compile error.
 Invoke("Ship1BStab", 3.1f);
 Invoke("Stab", 3.1f);
}

public void Ship1BEnd() //End 1
{
 Ship1B = false ;
 Invoke("LowerCount", 0.1f);
} 

//Collide Hit 1
public void Ship1BHit1()//Collide 1
{
 S1B.collider2D.enabled = false; 
 S1B.renderer.material.color = Color.red;
}

public void Ship1BHit2()//Collide 2 //Repeat rowHitColour:3 = finished
{
 S1B.collider2D.enabled = true; 
 S1B.renderer.material.color = Color.white;
}

public void Ship1BDead1()//Collide 1  //Repeat rowDead:4 = finished
{
 S1B.renderer.enabled = false;
}

public void Ship1BDead2()//Collide 2
{
 S1B.renderer.material.color = Color.red;
 S1B.renderer.enabled = true;
}

 //Ink Hit 1
public void Ship1BInked1()//Collide 1
{
 S1B.collider2D.enabled = false; 
 S1B.renderer.enabled = false;
}

public void Ship1BInked2()//Collide 2
{
 S1B.renderer.material.color = Color.black;
 S1B.renderer.enabled = true;
}


void Stab()
{
	// Speed is only ever set to exactly 1 or 0, so the exact compare is reliable; a missing Sound
	// key reads as 0, meaning silent.
	if(animShip1B.speed == 1 && PlayerPrefs.GetInt("Sound") == 1) {
		audio.Play();
	}
}

public void Ship1BStab()//S 1 Stab
{
 if(animShip1B.speed == 1)
 {
  Ship1B = false; 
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
   // Only LowerCount resets this tag, and the ink path never schedules it.
   S1B.tag = "Inked";
   Ship1B = false;
   PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt("InkCount")+ 1); 
}

void LowerCount()
{  
  S1B.tag = "Untagged";
}

//Check if Ninja has died.
public void OnCollisionEnter2D(Collision2D Col) 
{
 if (Col.gameObject.name == "Arm1")//Ninja Arm 1
 {
 if(PlayerPrefs.GetInt("Sound") == 1) {Smashed.Play();}
 
 animShip1B.speed = 0; 
 S1B.collider2D.enabled = false; 
 // The ship is hidden at 0, 0.2 and 0.4 s and shown red at 0.1, 0.3 and 0.5 s, so it ends visible
 // and red.
 Invoke("Ship1BDead1", 0);
 Invoke("Ship1BDead2", 0.1f);

 Invoke("Ship1BDead1", 0.2f);
 Invoke("Ship1BDead2", 0.3f);
 
 Invoke("Ship1BDead1", 0.4f);
 Invoke("Ship1BDead2", 0.5f);

  Invoke("ShipBcount", 0.6f); 
  Invoke("Ship1BEnd", 0.6f); 
 }

//Check if Ninja Nuke has hit a ninja. 
 if (Col.gameObject.name == "Nuke" && animShip1B.speed == 1 && Ship1B)//Ninja Arm 1 Nuke  InSide
 {
  // This branch needs the ship running and flagged, so a ship already frozen by Arm1 cannot be
  // inked.
  if(PlayerPrefs.GetInt("Sound") == 1) {Inked.Play();}
 
  animShip1B.speed = 0; 
  Invoke("Ship1BInked1", 0);
  Invoke("Ship1BInked2", 0.1f);

  Invoke("Ship1BInked1", 0.2f);
  Invoke("Ship1BInked2", 0.3f);
 
  Invoke("Ship1BInked1", 0.4f);
  Invoke("Ship1BInked2", 0.5f);
  
  Invoke("InkedCount", 0.6f); 
 }
}
}
