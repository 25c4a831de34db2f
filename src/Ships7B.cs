/*
 * Controls a single ship's run: Ship7BGo starts the animator and queues the stab and its sound for
 * 3.1 seconds. The stab hits HeadScript only if nothing has frozen the animator by then. An Arm7
 * contact gives a red blink and a smash count, and a Nuke contact gives a black blink and an ink
 * count. All timing uses Invoke with method names.
 */
using UnityEngine;

public class Ships7B : MonoBehaviour
{
	public Head HeadScript;
	public Animator animShip7B; 	
	public Swipe Arm7;
	public GameObject S7B;
	public bool Ship7B;
	public bool Stab7B; 
	public Counter Counter; 
	public AudioSource Inked;
	public AudioSource Smashed;
	
void Start()
{
	AudioSource[] aSource = GetComponents<AudioSource>();
	Inked = aSource[1];
	// This relies on component order: the third AudioSource on this object is the smash sound.
	Smashed = aSource[2];	
}
	
void Update()
{
animShip7B.SetBool("Ship7B", Ship7B); 
}

//---------------------------------------------------------------------
public void Ship7BGo()//Go 1
{
 Ship7B = true; 
 animShip7B.speed = 1f; 
 S7B.renderer.material.color = Color.white;
 S7B.collider2D.enabled = true;
 Invoke("Ship7BStab", 3.1f);
 Invoke("Stab", 3.1f);
}

public void Ship7BEnd() //End 1
{
 Ship7B = false ;
 Invoke("LowerCount", 0.1f);
} 

//Collide Hit 1
public void Ship7BHit1()//Collide 1
{
 S7B.collider2D.enabled = false; 
 // Hit1 and Hit2 form a pair: red with no collider, then white with the collider back.
 S7B.renderer.material.color = Color.red;
}

public void Ship7BHit2()//Collide 2 //Repeat rowHitColour:3 = finished
{
 S7B.collider2D.enabled = true; 
 S7B.renderer.material.color = Color.white;
}

public void Ship7BDead1()//Collide 1  //Repeat rowDead:4 = finished
{
 S7B.renderer.enabled = false;
}

public void Ship7BDead2()//Collide 2
{
 S7B.renderer.material.color = Color.red;
 S7B.renderer.enabled = true;
}

 //Ink Hit 1
public void Ship7BInked1()//Collide 1
{
 S7B.collider2D.enabled = false; 
 S7B.renderer.enabled = false;
}

public void Ship7BInked2()//Collide 2
{
 S7B.renderer.material.color = Color.black;
 S7B.renderer.enabled = true;
}


void Stab()
{
	if(animShip7B.speed == 1 && PlayerPrefs.GetInt("Sound") == 1) {
		audio.Play();
	}
}

public void Ship7BStab()//S 7 Stab
{
 if(animShip7B.speed == 1)
 {
  Ship7B = false; 
  // Invoke with delay 0 calls Hit10 by name on HeadScript, not on this script.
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
   S7B.tag = "Inked";
   Ship7B = false;
   PlayerPrefs.SetInt ("InkCount", PlayerPrefs.GetInt("InkCount")+ 1); 
}

void LowerCount()
{  
  S7B.tag = "Untagged";
}

//Check if Ninja has died.
public void OnCollisionEnter2D(Collision2D Col) 
{
 // Trace: Go at 0 s, Arm7 at 2 s and speed 0; the blink runs until 2.5 s, counts and End run at
 // 2.6 s, and the stab at 3.1 s is skipped.
 if (Col.gameObject.name == "Arm7" && animShip7B.speed == 1)//Ninja Arm 7
 {
 if(PlayerPrefs.GetInt("Sound") == 1) {Smashed.Play();}
 
 animShip7B.speed = 0; 
 Invoke("Ship7BDead1", 0);
 Invoke("Ship7BDead2", 0.1f);

 Invoke("Ship7BDead1", 0.2f);
 Invoke("Ship7BDead2", 0.3f);
 
 Invoke("Ship7BDead1", 0.4f);
 Invoke("Ship7BDead2", 0.5f);

  Invoke("ShipBcount", 0.6f); 
  Invoke("Ship7BEnd", 0.6f); 
 }

//Check if Ninja Nuke has hit a ninja. 
 if (Col.gameObject.name == "Nuke" && animShip7B.speed == 1 && Ship7B)//Ninja Arm 7 Nuke  InSide
 {
  if(PlayerPrefs.GetInt("Sound") == 1) {Inked.Play();}
 
  animShip7B.speed = 0; 
  Invoke("Ship7BInked1", 0);
  Invoke("Ship7BInked2", 0.1f);

  Invoke("Ship7BInked1", 0.2f);
  Invoke("Ship7BInked2", 0.3f);
 
  Invoke("Ship7BInked1", 0.4f);
  Invoke("Ship7BInked2", 0.5f);
  
  // Sets Ship7B false itself, since the ink path does not call Ship7BEnd.
  Invoke("InkedCount", 0.6f); 
 }
}
}
