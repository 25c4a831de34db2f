/*
 * Keeps the head's animators, costume overlay and damage state in step every frame. Update pushes
 * Health and Hit into four animators, shows only the overlay whose name matches the saved Costume
 * preference, and raises Defeat on the linked Pause once Health falls below 5. A collision with an
 * object whose name contains Ball1 to Ball8 runs Hit5. Hit5 takes 5 Health, plays the attached
 * AudioSource when Sound is 1, and flashes the head, eyelids and every overlay red through
 * HeadHit1. HeadHit2 turns them white again 0.2 seconds later.
 */
using UnityEngine;

public class Head : MonoBehaviour {
	public Animator animHead;
	public Animator animHealth;
	public Animator animEyelids;
	public Animator animDamage;
	public GameObject Head1;
	public GameObject Eyelids;
	public GameObject Hbar;
	public GameObject Ibar;
	/// <summary>
	/// True from HeadHit1 until HeadHit2, and also while InkNuke's blast runs, since InkNuke sets
	/// it too; Update feeds it to the eyelid animator.
	/// </summary>
	public bool Hit;
	public GameObject Heli;
	public GameObject Trucker;
	public GameObject Worker;
	public GameObject Suit;
	public GameObject FB;
	public GameObject TW;
	public GameObject Zombie;
	public GameObject Blind;
	public GameObject Artist;
	public GameObject Snorkle;
	public GameObject Hazmat;
	public GameObject Punk;
	public GameObject Rock;
	public GameObject Angel;
	public GameObject Mexican;
	public GameObject Voodoo;
	public GameObject Ahab;
	public GameObject Terminator;
	public GameObject Demon;
	public GameObject Pirate;
	public GameObject Ninja;
	public GameObject Archer;
	public GameObject Cowboy;
	public GameObject Rambo;
	public GameObject Wig;
	public GameObject Spartan;
	public GameObject KungFu;
	public GameObject Wizard;
	public GameObject King;
	/// <summary>
	/// Starts at 100 and is only lowered here, by 5, 10 or 15 per hit; nothing clamps it, so it can
	/// end below zero.
	/// </summary>
	public int Health=100;
	public Pause Pause;
		
	void Update () {
		
		animHead.SetInteger("Health",Health);
		animHealth.SetInteger("Health",Health);
		animDamage.SetInteger("Health",Health);
		animEyelids.SetBool("Hit",Hit);
		
		// Defeat needs Health below 5 and a positive ShipNum preference. Starting from 100,
		// nineteen Hit5 calls leave exactly 5, which does not trigger it; the twentieth leaves 0,
		// which does. The check repeats every frame, so the colliders stay off and Defeat stays
		// set for as long as Health stays low.
		if(Health<5 && PlayerPrefs.GetInt("ShipNum")>0){
			Head1.collider2D.enabled=false;
			Pause.btnPause.collider2D.enabled=false;			
			Pause.Defeat=true;}
		
		// Each overlay is enabled only on an exact, case-sensitive match with the saved Costume
		// string, so at most one is visible at a time. A value that matches none of the names
		// hides them all. The key is read again for every comparison, so a changed preference
		// shows on the next frame.
		if (PlayerPrefs.GetString("Costume")=="Heli") Heli.renderer.enabled=true;
		else Heli.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Trucker") Trucker.renderer.enabled=true;
		else Trucker.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Worker") Worker.renderer.enabled=true;
		else Worker.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Suit") Suit.renderer.enabled=true;
		else Suit.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="FB") FB.renderer.enabled=true;
		else FB.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="TW") TW.renderer.enabled=true;
		else TW.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Zombie") Zombie.renderer.enabled=true;
		else Zombie.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Blind") Blind.renderer.enabled=true;
		else Blind.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Artist") Artist.renderer.enabled=true;
		else Artist.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Snorkle") Snorkle.renderer.enabled=true;
		else Snorkle.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Hazmat") Hazmat.renderer.enabled=true;
		else Hazmat.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Punk") Punk.renderer.enabled=true;
		else Punk.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Rock") Rock.renderer.enabled=true;
		else Rock.renderer.enabled=false;
		
		// Angel also makes the eyelids, head and its own overlay 80 percent opaque white. This
		// runs every frame, so by the next Update it replaces any colour HeadHit1 or HeadHit2 set
		// on those three objects.
		if (PlayerPrefs.GetString("Costume")=="Angel"){ Angel.renderer.enabled=true;
			Eyelids.renderer.material.color=new Color(1f,1f,1f,0.8f);
			Head1.renderer.material.color=new Color(1f,1f,1f,0.8f);
			Angel.renderer.material.color=new Color(1f,1f,1f,0.8f);}
		else Angel.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Mexican") Mexican.renderer.enabled=true;
		else Mexican.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Voodoo") Voodoo.renderer.enabled=true;
		else Voodoo.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Ahab") Ahab.renderer.enabled=true;
		else Ahab.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Terminator") Terminator.renderer.enabled=true;
		else Terminator.renderer.enabled=false;
		
		// Demon tints the eyelids dark red every frame, which likewise replaces the red or white
		// that the hit flash writes to them.
		if (PlayerPrefs.GetString("Costume")=="Demon"){ Demon.renderer.enabled=true;
			Eyelids.renderer.material.color=new Color(0.6f,0f,0f);}
		else Demon.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Pirate") Pirate.renderer.enabled=true;
		else Pirate.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Ninja") Ninja.renderer.enabled=true;
		else Ninja.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Archer") Archer.renderer.enabled=true;
		else Archer.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Cowboy") Cowboy.renderer.enabled=true;
		else Cowboy.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Rambo") Rambo.renderer.enabled=true;
		else Rambo.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Wig") Wig.renderer.enabled=true;
		else Wig.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Spartan") Spartan.renderer.enabled=true;
		else Spartan.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="KungFu") KungFu.renderer.enabled=true;
		else KungFu.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="Wizard") Wizard.renderer.enabled=true;
		else Wizard.renderer.enabled=false;
		
		if (PlayerPrefs.GetString("Costume")=="King") King.renderer.enabled=true;
		else King.renderer.enabled=false;
	}
	
	public void OnCollisionEnter2D(Collision2D Col){
		// Names are matched by substring, so clone suffixes match, and a longer name such as
		// Ball12 matches through Ball1. Every qualifying contact costs 5 Health.
		if (Col.gameObject.name.Contains ("Ball1") || Col.gameObject.name.Contains ("Ball2") || Col.gameObject.name.Contains ("Ball3") || Col.gameObject.name.Contains ("Ball4") || Col.gameObject.name.Contains ("Ball5") || Col.gameObject.name.Contains ("Ball6") || Col.gameObject.name.Contains ("Ball7") || Col.gameObject.name.Contains ("Ball8")) Invoke("Hit5",0);
	}

	/// <summary>
	/// Starts the flash: sets Hit and turns the head, the eyelids and all 29 overlays red,
	/// including the hidden overlays.
	/// </summary>
	public void HeadHit1(){
		Hit=true;
		Head1.renderer.material.color=Color.red;
		Eyelids.renderer.material.color=Color.red;
		
		Heli.renderer.material.color=Color.red;
		Trucker.renderer.material.color=Color.red;
		Worker.renderer.material.color=Color.red;
		Suit.renderer.material.color=Color.red;
		FB.renderer.material.color=Color.red;
		TW.renderer.material.color=Color.red;
		Zombie.renderer.material.color=Color.red;
		Blind.renderer.material.color=Color.red;
		Artist.renderer.material.color=Color.red;
		Snorkle.renderer.material.color=Color.red;
		Hazmat.renderer.material.color=Color.red;
		Punk.renderer.material.color=Color.red;
		Rock.renderer.material.color=Color.red;
		Angel.renderer.material.color=Color.red;
		Mexican.renderer.material.color=Color.red;
		Voodoo.renderer.material.color=Color.red;
		Ahab.renderer.material.color=Color.red;
		Terminator.renderer.material.color=Color.red;
		Demon.renderer.material.color=Color.red;
		Pirate.renderer.material.color=Color.red;
		Ninja.renderer.material.color=Color.red;
		Archer.renderer.material.color=Color.red;
		Cowboy.renderer.material.color=Color.red;
		Rambo.renderer.material.color=Color.red;
		Wig.renderer.material.color=Color.red;
		Spartan.renderer.material.color=Color.red;
		KungFu.renderer.material.color=Color.red;
		Wizard.renderer.material.color=Color.red;
		King.renderer.material.color=Color.red;
		
		}

	/// <summary>
	/// Ends the flash by clearing Hit and resetting the same 31 objects to white; an object added
	/// to HeadHit1 must also be added here, or it stays red.
	/// </summary>
	public void HeadHit2(){
		Hit=false;
		Head1.renderer.material.color=Color.white;
		Eyelids.renderer.material.color=Color.white;
		
		Heli.renderer.material.color=Color.white;
		Trucker.renderer.material.color=Color.white;
		Worker.renderer.material.color=Color.white;
		Suit.renderer.material.color=Color.white;
		FB.renderer.material.color=Color.white;
		TW.renderer.material.color=Color.white;
		Zombie.renderer.material.color=Color.white;
		Blind.renderer.material.color=Color.white;
		Artist.renderer.material.color=Color.white;
		Snorkle.renderer.material.color=Color.white;
		Hazmat.renderer.material.color=Color.white;
		Punk.renderer.material.color=Color.white;
		Rock.renderer.material.color=Color.white;
		Angel.renderer.material.color=Color.white;
		Mexican.renderer.material.color=Color.white;
		Voodoo.renderer.material.color=Color.white;
		Ahab.renderer.material.color=Color.white;
		Terminator.renderer.material.color=Color.white;
		Demon.renderer.material.color=Color.white;
		Pirate.renderer.material.color=Color.white;
		Ninja.renderer.material.color=Color.white;
		Archer.renderer.material.color=Color.white;
		Cowboy.renderer.material.color=Color.white;
		Rambo.renderer.material.color=Color.white;
		Wig.renderer.material.color=Color.white;
		Spartan.renderer.material.color=Color.white;
		KungFu.renderer.material.color=Color.white;
		Wizard.renderer.material.color=Color.white;
		King.renderer.material.color=Color.white;
		}
		
	/// <summary>
	/// Subtracts Health, plays the sound if Sound is on, then schedules the flash at once and its
	/// reset 0.2 seconds later. Invoke counts scaled time, so at timeScale 0 the reset waits until
	/// play resumes.
	/// </summary>
	void Hit5(){
		Health-=5;
		if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		Invoke("HeadHit1",0);
		Invoke("HeadHit2",0.2f);
		}
	/// <summary>
	/// Identical to Hit5 apart from the amount taken: 10 here and 15 in Hit15.
	/// </summary>
	void Hit10(){
		Health-=10;
		if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		Invoke("HeadHit1",0);
		Invoke("HeadHit2",0.2f);
		}
	void Hit15(){
		Health-=15;
		if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		Invoke("HeadHit1",0);
		Invoke("HeadHit2",0.2f);
		}
	/// <summary>
	/// Loads scenes by build index, 4 and 5. Pause.Reload instead restores timeScale and reloads
	/// the current scene.
	/// </summary>
	void LevelMenu(){
		Application.LoadLevel(4);
	}
	void Reload(){
		Application.LoadLevel(5);
	}

}
