using UnityEngine;

/// <summary>
/// Runs one stage with fourteen launches from sixteen ship fields, then scores stars and returns to
/// the stage menu through PlayerPrefs state.
/// </summary>
public class Level6 : MonoBehaviour
{							//Script Level6
	
	public GameObject Grid;						//Grid
	
	public Ships1A Ship1A;							//Scripts pentru fiecare nava
	public Ships2A Ship2A;
	public Ships3A Ship3A;
	public Ships4A Ship4A;
	public Ships5A Ship5A;
	public Ships6A Ship6A;
	public Ships7A Ship7A;
	public Ships8A Ship8A;
	/// <summary>
	/// Second instances of each type, launched by the same method names as the first ones.
	/// </summary>
	public Ships1A Ship1A2;
	public Ships2A Ship2A2;
	public Ships3A Ship3A2;
	public Ships4A Ship4A2;
	public Ships5A Ship5A2;
	public Ships6A Ship6A2;
	public Ships7A Ship7A2;
	public Ships8A Ship8A2;
	
	public Head Head;							//Script Head
	public Counter Counter;							//Script Counter
	public Pause Pause;							//Script Pause
	
	public Animator animFadeIN;						//Animatii pentru fadeIN/fadeOUT/load/etc
	public Animator animFadeOUT;
	public Animator animLoadIN;
	public Animator animLoadOUT;
	public Animator anim3;
	public Animator anim2;
	public Animator anim1;
	public Animator anim3Fly;
	public Animator anim2Fly;
	public Animator anim1Fly;
	public Animator animSmash;
	public Animator animVictory;
	
	public bool Victory;
	public bool TouchEnabled;
	
	public Animator animStar1;		//Animatia pentru half/empty
	public Animator animStar2;
	public Animator animStar3;
	public Animator animTap;
	
	public int Stars;
	
	void Start ()		//La inceput
	{
		// Reset first because Update feeds this key to the victory animator and the tap check, so
		// a 1 left from an earlier stage would end this one early.
		PlayerPrefs.SetInt("Victory", 0);	//Victory se incepe cu 0
		// Time scale carries over between scene loads, and Invoke runs on scaled time, so a paused
		// value would freeze the countdown and every ship below.
		Time.timeScale = 1;			//Normal Speed
		TouchEnabled = false;			//Touch Blocat
		
		animFadeIN.Play("FadeIN"); 		//Se porneste fadeIN
		animLoadIN.Play("LoadIN");		//Se porneste loadIN
		// Countdown at 1 s, then Fly at 3.5 s, just before the first ship at 4 s.
		Invoke("Countdown",1f);			//Se porneste countdown
		
		// Seconds from scene start, running to 31 s. Pairs share 10, 13, 22 and 25 s. Ship4A2 and
		// Ship1A2 are never launched here. Each string must match a method on that ship's script.
		Ship2A.Invoke("Ship2AGo", 4); 		//Fiecare nava 
		Ship8A.Invoke("Ship8AGo", 7);
		Ship3A.Invoke("Ship3AGo", 10);
		Ship6A.Invoke("Ship6AGo", 10);
		Ship5A.Invoke("Ship5AGo", 13);
		Ship4A.Invoke("Ship4AGo", 13);
		Ship7A.Invoke("Ship7AGo", 16);
		Ship8A2.Invoke("Ship8AGo", 19);
		Ship3A2.Invoke("Ship3AGo", 22);
		Ship1A.Invoke("Ship1AGo", 22);
		Ship5A2.Invoke("Ship5AGo", 25);
		Ship2A2.Invoke("Ship2AGo", 25);
		Ship7A2.Invoke("Ship7AGo", 28);
		Ship6A2.Invoke("Ship6AGo", 31);
	}
	void Countdown()						//Numaratoarea
	{
		anim3.Play("3");					//Se porneste fiecare numar, de la 3 la 1
		anim2.Play("2");
		anim1.Play("1");
		animSmash.Play("Smash");				//Nava loveste, printr-un mini-screenshake
		Invoke("Fly",2.5f);					//Nava incepe countdownul, apoi zboara prin zoom
		
	}
	void Fly()
	{
		// "Music" only decides whether playback starts; muting follows "LevelMusic" every frame in
		// Update.
		if(PlayerPrefs.GetInt("Music") == 1)	 
		{
			audio.Play();					//Daca muzica este pornita, muzica incepe dupa countdown
		}
		anim3Fly.Play("3Fly");					//Fiecare numar zboara
		anim2Fly.Play("2Fly");					
		anim1Fly.Play("1Fly");	
	}
	void Update ()		
	{
		// Read every frame so a setting changed from the pause menu applies at once.
		if(PlayerPrefs.GetInt("LevelMusic") == 0)		//Daca muzica nu e pornita
		{
			audio.mute = true;				//Mute
		}
		else							//Daca este
		{
			audio.mute = false;				//Se anuleaza mute
		}	
		if(PlayerPrefs.GetInt("Grid") == 1)			//Daca Grid setat ON in meniu
		{
			Grid.renderer.enabled = true;			//Porneste grid-ul
		}
		else							//Daca-i OFF in meniu
		{
			Grid.renderer.enabled = false;			//Opreste grid-ul
		}
		// Pushed every frame because the animators only react to parameters, and Stars stays 0
		// until LevelEnd sets it.
		animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));	//Victory in Playerprefs trece in "Victory" in animator
		animStar1.SetInteger("Stars", Stars);					//In animatorul Star trece stele
		animStar2.SetInteger("Stars", Stars);
		animStar3.SetInteger("Stars", Stars);
		animTap.SetBool("TouchEnabled", TouchEnabled);				//TouchEnabled din script trece in animatorul "TouchEnabled"
		
		// "ShipNum" is kept by the ship scripts; below 1 is read as every ship being gone and the
		// stage being won.
		if (PlayerPrefs.GetInt("ShipNum") < 1)			//Daca nu exista nici o nava
		{
			Pause.btnPause.collider2D.enabled = false;	//Se dezativeaza butonul de pauza
			PlayerPrefs.SetInt("Victory", 1);		//Victory e pus pe 1
			Invoke ("LevelEnd", 0);				//Level End incepe imediat
		}
		
		// A tap counts only after the win and after Touch has opened input, so results can't be
		// skipped while they animate.
		if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled == true)
		{
			// Cleared before counting so the following frames don't add the same win again.
			TouchEnabled = false;								//Block Touch
			CancelInvoke("Touch");
			
			PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);		//Se incrementeaza numarul de levele trecute
			
			// The grid state at the moment of the tap decides whether this win counts as a win
			// without the grid.
			if (Grid.renderer.enabled == false)
			{
				PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);	//Se incrementeaza numarul de levele trecute fara grid
			}								
			
			animFadeIN.Play("FadeOUT");							//AnimFade si AnimLoad sunt pornite pentru ca sa apara meniul
			animLoadIN.Play("LoadOUT");
			Invoke("LevelMenu", 0.25f);							//Level Menu este pus ca sa se deschida dupa 0.25 secunde
		}
	}
	void LevelEnd()
	{
		Invoke("Touch",6.5f);								//Se pune care sa poata da tap dupa atatia segunde
		// Example: Health 80 gives 3 stars and sets the "3Stars6" flag.
		if (Head.Health > 65)					//Daca nava are mai mult de 65 health primeste 3 stele
		{
			Stars = 3;
			PlayerPrefs.SetInt("Stars6", 3);					//Se pun pe playerprefs, deoarece cand intra intr-un stat, animatorul se intoarce la idle
			PlayerPrefs.SetInt("3Stars6", 1);
		}
		else if (Head.Health > 30 && Head.Health < 70)	//Daca are mai mult de 30 dar mai putin de 70 primesti 2 stele
		{
			Stars = 2;
			Invoke("Touch",6);
			// "Stars6" keeps the best result, so it is only ever raised here.
			if (PlayerPrefs.GetInt("Stars6") < 2)
			{
				PlayerPrefs.SetInt("Stars6", 2);
			}
		}
		else if (Head.Health > 0 && Head.Health < 35)		//Daca are mai mult de 0 dar mai putin de 35 primesti o stea
		{
			Stars = 1;
			Invoke ("Touch",5.5f);
			if (PlayerPrefs.GetInt("Stars6") < 1)
			{
				PlayerPrefs.SetInt("Stars6", 1);
			}
		}
	}
	void Touch()
	{
		TouchEnabled = true;								//Se deblocheaza tap-ul
	}
	void LevelMenu()									//Level Menu
	{
		// Scene index 4 is the stage menu; the 0.25 s delay lets the fade-out start first.
		Application.LoadLevel(4);							//Trecem in menu
	}
}
