/*
 * Drives a costume selection screen that keeps all of its state in PlayerPrefs. Start plays the
 * entry animations, derives a progress percentage for each of the 29 lockable costumes and feeds
 * it to that costume's Animator, marks levels as played, recomputes the three-star total, then
 * paints each head white or black and shows or hides its progress objects. The white tint is what
 * OnMouseDown checks before it writes a costume name to the "Costume" key, and Update reads that
 * key every frame to place X beside the chosen head and show only that costume's name object. The
 * two buttons share Clicked as a press flag across OnMouseDown, OnMouseUpAsButton and OnMouseExit,
 * and a release fades out and loads another scene after a quarter second.
 */
using UnityEngine;

/// <summary>
/// One component type serves the heads and both navigation buttons: OnMouseDown and
/// OnMouseUpAsButton branch on gameObject.name, so what a click does depends on the name of the
/// object this component sits on. Unity only sends those mouse events to an object that has a
/// collider.
/// </summary>
public class CostumeMenu : MonoBehaviour {

	//Collecting variables for easy probing from Unity's Editor view Inspector tab.
	public CostumeMenuCam Cam;

	//Collecting references to the GameObjects that are bookmarked by them.  
	public GameObject Box, Loading, btnHome, btnLevels;
	/// <summary>
	/// animFadeIN and animLoadIN play their entry states in Start, and animFadeOUT and animLoadOUT
	/// play their exit states in OnMouseUpAsButton just before the delayed scene load, so the state
	/// names passed to Play must exist in those Animator controllers.
	/// </summary>
	public Animator animFadeIN, animFadeOUT, animLoadIN, animLoadOUT;
	/// <summary>
	/// X is moved by Update to sit 0.25 units left of whichever head matches the saved costume.
	/// </summary>
	public GameObject Parent, X;

	//Collecting variables for easy probing from Unity's Editor view Inspector tab.
	public bool Clicked;

	//Collecting more references to the GameObjects that are bookmarked by them.  
	public GameObject Head1, NoneName;
	/// <summary>
	/// Each row from here to Head30 pairs a clickable head with a costume object and a name object.
	/// Start paints the head and its costume object together, white or black, and the head's own
	/// tint is later the only lock check OnMouseDown makes. Update shows the name object only while
	/// the saved costume string matches that row.
	/// </summary>
	public GameObject Head2, Heli, HeliName;
	public GameObject Head3, Trucker, TruckerName;
	public GameObject Head4, Worker, WorkerName;
	public GameObject Head5, Suit, SuitName;
	public GameObject Head6, FB, FBName;
	public GameObject Head7, TW, TWName;
	public GameObject Head8, Zombie, ZombieName;
	public GameObject Head9, Blind, BlindName;
	public GameObject Head10, Artist, ArtistName;
	public GameObject Head11, Snorkle, SnorkleName;
	public GameObject Head12, Hazmat, HazmatName;
	public GameObject Head13, Punk, PunkName;
	public GameObject Head14, Rock, RockName;
	/// <summary>
	/// Angel and Demon are the only rows that drive extra objects: Star1 and Immune1 for Angel,
	/// Star2 and Immune2 for Demon.
	/// </summary>
	public GameObject Head15, Angel, AngelName;
	public GameObject Head16, Mexican, MexicanName;
	public GameObject Head17, Voodoo, VoodooName;
	public GameObject Head18, Ahab, AhabName;
	public GameObject Head19, Terminator, TerminatorName;
	/// <summary>
	/// Head20's block in Start is the only one that tests all sixty Stars keys for exactly 3.
	/// </summary>
	public GameObject Head20, Demon, DemonName;
	public GameObject Head21, Pirate, PirateName;
	public GameObject Head22, Ninja, NinjaName;
	public GameObject Head23, Archer, ArcherName;
	public GameObject Head24, Cowboy, CowboyName;
	public GameObject Head25, Rambo, RamboName;
	public GameObject Head26, Wig, WigName;
	public GameObject Head27, Spartan, SpartanName;
	public GameObject Head28, KungFu, KungFuName;
	public GameObject Head29, Wizard, WizardName;
	public GameObject Head30, King, KingName;
	/// <summary>
	/// Star1 and Star2 are shown while Angel and Demon are locked and hidden once they unlock;
	/// nothing else in this component touches them.
	/// </summary>
	public GameObject Star1, Star2;

	//Collecting more references to the GameObjects that are bookmarked by them.  
	public GameObject Immune1, Immune2;

	//Collecting more references to the GameObjects that are bookmarked by them.  
	public Animator animCount2, animCount3, animCount4, animCount5, animCount6, animCount7, animCount8, animCount9;
	/// <summary>
	/// animCount2 to animCount30 each get one float in Start, the percentage stored under the
	/// matching NCount key. There is no animCount1 because Head1 has no unlock condition in Start.
	/// </summary>
	public Animator animCount10, animCount11, animCount12, animCount13, animCount14, animCount15, animCount16, animCount17;
	public Animator animCount18, animCount19, animCount20, animCount21, animCount22, animCount23, animCount24, animCount25;
	public Animator animCount26, animCount27, animCount28, animCount29, animCount30;

	//Collecting more references to the GameObjects that are bookmarked by them.  
	public GameObject Count2, Count3, Count4, Count5, Count6, Count7, Count8, Count9, Count10;
	/// <summary>
	/// In this component CountN objects are only switched through their renderers: enabled while
	/// costume N is locked, disabled once it unlocks, so the progress readout is visible only for
	/// locked costumes.
	/// </summary>
	public GameObject Count11, Count12, Count13, Count14, Count15, Count16, Count17, Count18, Count19, Count20;
	public GameObject Count21, Count22, Count23, Count24, Count25, Count26, Count27, Count28, Count29, Count30;
	/// <summary>
	/// PercentN always follows CountN: each pair is switched to the same value in the same block of
	/// Start.
	/// </summary>
	public GameObject Percent2, Percent3, Percent4, Percent5, Percent6, Percent7, Percent8, Percent9, Percent10;
	public GameObject Percent11, Percent12, Percent13, Percent14, Percent15, Percent16, Percent17, Percent18, Percent19, Percent20;
	public GameObject Percent21, Percent22, Percent23, Percent24, Percent25, Percent26, Percent27, Percent28, Percent29, Percent30;

	private Vector2 fp;
	private Vector2 lp;
	private float angle;

	private float swipeDistanceX;

	// Here initiating what should happen to various GameObjects when the game scene begins.
	private void Start () {
			// The entry animations are only started here; they advance on later frames, after all
			// of Start's PlayerPrefs work has finished in this one.
			animFadeIN.Play("FadeIN");
			animLoadIN.Play("LoadIN");


		// Each visit to this menu copies the current UnlockedCount into UnlocksViewed. This
		// component never writes UnlockedCount, so the copy holds whatever value was stored before
		// the scene loaded.
		PlayerPrefs.SetInt("UnlocksViewed", PlayerPrefs.GetInt("UnlockedCount") );

		// Runs before the lock blocks further down recolor the heads, so it compares the colors
		// that the Head2, Head6, Head7 and Head8 materials carry when Start begins. Only if all
		// four are black is the saved costume reset to None. Each Color32 is converted to Color
		// (every byte divided by 255) before the comparison.
		if(Head2.renderer.material.color==new Color32(0, 0, 0, 255) && Head6.renderer.material.color==new Color32(0, 0, 0, 255) && Head7.renderer.material.color==new Color32(0, 0, 0, 255)
		  && Head8.renderer.material.color==new Color32(0, 0, 0, 255)){
			PlayerPrefs.SetString("Costume","None");
		}
		// The saved costume picks a value for Cam.Page, ten names per value in head order: None to
		// Artist give 1, Snorkle to Demon give 2, Pirate to King give 3. Each name appears in only
		// one list, so at most one assignment runs, and a string in none of the lists leaves
		// Cam.Page as it was.
		if(PlayerPrefs.GetString("Costume")=="None" || PlayerPrefs.GetString("Costume")=="Heli" || PlayerPrefs.GetString("Costume")=="Trucker" || PlayerPrefs.GetString("Costume")=="Worker"
		  	|| PlayerPrefs.GetString("Costume")=="Suit" || PlayerPrefs.GetString("Costume")=="FB" || PlayerPrefs.GetString("Costume")=="TW" || PlayerPrefs.GetString("Costume")=="Zombie"
			|| PlayerPrefs.GetString("Costume")=="Blind" || PlayerPrefs.GetString("Costume")=="Artist" )
		{
			Cam.Page=1;
		}
		if(PlayerPrefs.GetString("Costume")=="Snorkle" || PlayerPrefs.GetString("Costume")=="Hazmat" || PlayerPrefs.GetString("Costume")=="Punk" || PlayerPrefs.GetString("Costume")=="Rock"
		   	|| PlayerPrefs.GetString("Costume")=="Angel" || PlayerPrefs.GetString("Costume")=="Mexican" || PlayerPrefs.GetString("Costume")=="Voodoo" || PlayerPrefs.GetString("Costume")=="Ahab"
			|| PlayerPrefs.GetString("Costume")=="Terminator" || PlayerPrefs.GetString("Costume")=="Demon" )
		{
			Cam.Page=2;
		}
		if(PlayerPrefs.GetString("Costume")=="Pirate" || PlayerPrefs.GetString("Costume")=="Ninja" || PlayerPrefs.GetString("Costume")=="Archer" || PlayerPrefs.GetString("Costume")=="Cowboy"
		   	|| PlayerPrefs.GetString("Costume")=="Rambo" || PlayerPrefs.GetString("Costume")=="Wig" || PlayerPrefs.GetString("Costume")=="Spartan" || PlayerPrefs.GetString("Costume")=="KungFu"
			|| PlayerPrefs.GetString("Costume")=="Wizard" || PlayerPrefs.GetString("Costume")=="King" )
		{
			Cam.Page=3;
		}

		// Each NCount key stores progress toward costume N as a percentage: a counter read from
		// PlayerPrefs, divided by the amount needed, times 100. GetInt returns 0 for a key that
		// was never set, so a fresh save gives 0 everywhere. Here the divisor is 1, so lvl1 at 1
		// gives 100. Nothing clamps the result, so a counter above its divisor gives more than
		// 100.
		PlayerPrefs.SetFloat("2Count",PlayerPrefs.GetInt("lvl1")/1f*100f);
		// The 3StarCount read here and in the next two lines is the value already stored when
		// Start begins. The recomputation from the 3Stars keys runs further down, after these
		// percentages are written, so only the unlock checks below see the new total.
		PlayerPrefs.SetFloat("3Count",PlayerPrefs.GetInt("3StarCount")/1f*100f);
		// Worked example: a 3StarCount of 3 gives 3/5*100 = 60 for costume 4, and the unlock check
		// below needs more than 4, that is at least 5. A count of 30 would give 600.
		PlayerPrefs.SetFloat("4Count",PlayerPrefs.GetInt("3StarCount")/5f*100f);
		// With a divisor of 20, a total of 8 gives 40; the unlock check below needs more than 19.
		PlayerPrefs.SetFloat("5Count",PlayerPrefs.GetInt("3StarCount")/20f*100f);
		// With a divisor of 1, a stored 1 gives 100 for FB here and for TW on the next line, and
		// their unlock checks below need exactly 1.
		PlayerPrefs.SetFloat("6Count",PlayerPrefs.GetInt("FB")/1f*100f);
		PlayerPrefs.SetFloat("7Count",PlayerPrefs.GetInt("TW")/1f*100f);
		// LossCount at 7 gives 7/10*100 = 70; the costume unlocks at more than 9.
		PlayerPrefs.SetFloat("8Count",PlayerPrefs.GetInt("LossCount")/10f*100f);
		// GridCount follows the same scale: 10 reaches 100 and also passes the more-than-9 unlock
		// check.
		PlayerPrefs.SetFloat("9Count",PlayerPrefs.GetInt("GridCount")/10f*100f);
		// InkBlast8 gives 100 only at 1, the same value the Artist unlock check below requires.
		PlayerPrefs.SetFloat("10Count",PlayerPrefs.GetInt("InkBlast8")/1f*100f);
		// Sums the fifteen lvl flags of levels 1 to 15 and scales by 15: six flagged levels give
		// 6/15*100 = 40. The lvl flags are set from the Stars keys only further down in Start, so
		// this sum uses the flags as stored before this run. The Head11 unlock check reads Stars1
		// to Stars15 directly, not these flags.
		PlayerPrefs.SetFloat("11Count",(PlayerPrefs.GetInt("lvl1")+PlayerPrefs.GetInt("lvl2")+PlayerPrefs.GetInt("lvl3")+PlayerPrefs.GetInt("lvl4")+PlayerPrefs.GetInt("lvl5")
				+PlayerPrefs.GetInt("lvl6")+PlayerPrefs.GetInt("lvl7")+PlayerPrefs.GetInt("lvl8")+PlayerPrefs.GetInt("lvl9")+PlayerPrefs.GetInt("lvl10")
				+PlayerPrefs.GetInt("lvl11")+PlayerPrefs.GetInt("lvl12")+PlayerPrefs.GetInt("lvl13")+PlayerPrefs.GetInt("lvl14")+PlayerPrefs.GetInt("lvl15"))/15f*100f);
		// Same formula for levels 16 to 30; the two lines after it cover 31 to 45 and 46 to 60.
		// Each block of fifteen lines up with one of the unlock checks for Head12, Head13 and
		// Head14.
		PlayerPrefs.SetFloat("12Count",(PlayerPrefs.GetInt("lvl16")+PlayerPrefs.GetInt("lvl17")+PlayerPrefs.GetInt("lvl18")+PlayerPrefs.GetInt("lvl19")+PlayerPrefs.GetInt("lvl20")
				+PlayerPrefs.GetInt("lvl21")+PlayerPrefs.GetInt("lvl22")+PlayerPrefs.GetInt("lvl23")+PlayerPrefs.GetInt("lvl24")+PlayerPrefs.GetInt("lvl25")
				+PlayerPrefs.GetInt("lvl26")+PlayerPrefs.GetInt("lvl27")+PlayerPrefs.GetInt("lvl28")+PlayerPrefs.GetInt("lvl29")+PlayerPrefs.GetInt("lvl30"))/15f*100f);
		PlayerPrefs.SetFloat("13Count",(PlayerPrefs.GetInt("lvl31")+PlayerPrefs.GetInt("lvl32")+PlayerPrefs.GetInt("lvl33")+PlayerPrefs.GetInt("lvl34")+PlayerPrefs.GetInt("lvl35")
				+PlayerPrefs.GetInt("lvl36")+PlayerPrefs.GetInt("lvl37")+PlayerPrefs.GetInt("lvl38")+PlayerPrefs.GetInt("lvl39")+PlayerPrefs.GetInt("lvl40")
				+PlayerPrefs.GetInt("lvl41")+PlayerPrefs.GetInt("lvl42")+PlayerPrefs.GetInt("lvl43")+PlayerPrefs.GetInt("lvl44")+PlayerPrefs.GetInt("lvl45"))/15f*100f);
		PlayerPrefs.SetFloat("14Count",(PlayerPrefs.GetInt("lvl46")+PlayerPrefs.GetInt("lvl47")+PlayerPrefs.GetInt("lvl48")+PlayerPrefs.GetInt("lvl49")+PlayerPrefs.GetInt("lvl50")
				+PlayerPrefs.GetInt("lvl51")+PlayerPrefs.GetInt("lvl52")+PlayerPrefs.GetInt("lvl53")+PlayerPrefs.GetInt("lvl54")+PlayerPrefs.GetInt("lvl55")
				+PlayerPrefs.GetInt("lvl56")+PlayerPrefs.GetInt("lvl57")+PlayerPrefs.GetInt("lvl58")+PlayerPrefs.GetInt("lvl59")+PlayerPrefs.GetInt("lvl60"))/15f*100f);
		// All sixty lvl flags over 60: 45 flagged levels give 75. Head15 unlocks only when every
		// key from Stars1 to Stars60 is above 0.
		PlayerPrefs.SetFloat("15Count",(PlayerPrefs.GetInt("lvl1")+PlayerPrefs.GetInt("lvl2")+PlayerPrefs.GetInt("lvl3")+PlayerPrefs.GetInt("lvl4")+PlayerPrefs.GetInt("lvl5")
				+PlayerPrefs.GetInt("lvl6")+PlayerPrefs.GetInt("lvl7")+PlayerPrefs.GetInt("lvl8")+PlayerPrefs.GetInt("lvl9")+PlayerPrefs.GetInt("lvl10")
				+PlayerPrefs.GetInt("lvl11")+PlayerPrefs.GetInt("lvl12")+PlayerPrefs.GetInt("lvl13")+PlayerPrefs.GetInt("lvl14")+PlayerPrefs.GetInt("lvl15")
				+PlayerPrefs.GetInt("lvl16")+PlayerPrefs.GetInt("lvl17")+PlayerPrefs.GetInt("lvl18")+PlayerPrefs.GetInt("lvl19")+PlayerPrefs.GetInt("lvl20")
				+PlayerPrefs.GetInt("lvl21")+PlayerPrefs.GetInt("lvl22")+PlayerPrefs.GetInt("lvl23")+PlayerPrefs.GetInt("lvl24")+PlayerPrefs.GetInt("lvl25")
				+PlayerPrefs.GetInt("lvl26")+PlayerPrefs.GetInt("lvl27")+PlayerPrefs.GetInt("lvl28")+PlayerPrefs.GetInt("lvl29")+PlayerPrefs.GetInt("lvl30")
				+PlayerPrefs.GetInt("lvl31")+PlayerPrefs.GetInt("lvl32")+PlayerPrefs.GetInt("lvl33")+PlayerPrefs.GetInt("lvl34")+PlayerPrefs.GetInt("lvl35")
				+PlayerPrefs.GetInt("lvl36")+PlayerPrefs.GetInt("lvl37")+PlayerPrefs.GetInt("lvl38")+PlayerPrefs.GetInt("lvl39")+PlayerPrefs.GetInt("lvl40")
				+PlayerPrefs.GetInt("lvl41")+PlayerPrefs.GetInt("lvl42")+PlayerPrefs.GetInt("lvl43")+PlayerPrefs.GetInt("lvl44")+PlayerPrefs.GetInt("lvl45")
				+PlayerPrefs.GetInt("lvl46")+PlayerPrefs.GetInt("lvl47")+PlayerPrefs.GetInt("lvl48")+PlayerPrefs.GetInt("lvl49")+PlayerPrefs.GetInt("lvl50")
				+PlayerPrefs.GetInt("lvl51")+PlayerPrefs.GetInt("lvl52")+PlayerPrefs.GetInt("lvl53")+PlayerPrefs.GetInt("lvl54")+PlayerPrefs.GetInt("lvl55")
				+PlayerPrefs.GetInt("lvl56")+PlayerPrefs.GetInt("lvl57")+PlayerPrefs.GetInt("lvl58")+PlayerPrefs.GetInt("lvl59")+PlayerPrefs.GetInt("lvl60"))/60f*100f);
		// Sums 3Stars1 to 3Stars15 over 15, while the Head16 unlock check reads Stars1 to Stars15
		// and requires each to equal 3, so the bar and the lock state come from different keys.
		// With nine of those 3Stars keys at 1 the result is 60.
		PlayerPrefs.SetFloat("16Count",(PlayerPrefs.GetInt("3Stars1")+PlayerPrefs.GetInt("3Stars2")+PlayerPrefs.GetInt("3Stars3")+PlayerPrefs.GetInt("3Stars4")+PlayerPrefs.GetInt("3Stars5")
				+PlayerPrefs.GetInt("3Stars6")+PlayerPrefs.GetInt("3Stars7")+PlayerPrefs.GetInt("3Stars8")+PlayerPrefs.GetInt("3Stars9")+PlayerPrefs.GetInt("3Stars10")
				+PlayerPrefs.GetInt("3Stars11")+PlayerPrefs.GetInt("3Stars12")+PlayerPrefs.GetInt("3Stars13")+PlayerPrefs.GetInt("3Stars14")+PlayerPrefs.GetInt("3Stars15"))/15f*100f);
		// The next three lines repeat this formula for 3Stars16 to 30, 31 to 45 and 46 to 60,
		// paired with the checks for Head17, Head18 and Head19.
		PlayerPrefs.SetFloat("17Count",(PlayerPrefs.GetInt("3Stars16")+PlayerPrefs.GetInt("3Stars17")+PlayerPrefs.GetInt("3Stars18")+PlayerPrefs.GetInt("3Stars19")+PlayerPrefs.GetInt("3Stars20")
				+PlayerPrefs.GetInt("3Stars21")+PlayerPrefs.GetInt("3Stars22")+PlayerPrefs.GetInt("3Stars23")+PlayerPrefs.GetInt("3Stars24")+PlayerPrefs.GetInt("3Stars25")
				+PlayerPrefs.GetInt("3Stars26")+PlayerPrefs.GetInt("3Stars27")+PlayerPrefs.GetInt("3Stars28")+PlayerPrefs.GetInt("3Stars29")+PlayerPrefs.GetInt("3Stars30"))/15f*100f);
		PlayerPrefs.SetFloat("18Count",(PlayerPrefs.GetInt("3Stars31")+PlayerPrefs.GetInt("3Stars32")+PlayerPrefs.GetInt("3Stars33")+PlayerPrefs.GetInt("3Stars34")+PlayerPrefs.GetInt("3Stars35")
				+PlayerPrefs.GetInt("3Stars36")+PlayerPrefs.GetInt("3Stars37")+PlayerPrefs.GetInt("3Stars38")+PlayerPrefs.GetInt("3Stars39")+PlayerPrefs.GetInt("3Stars40")
				+PlayerPrefs.GetInt("3Stars41")+PlayerPrefs.GetInt("3Stars42")+PlayerPrefs.GetInt("3Stars43")+PlayerPrefs.GetInt("3Stars44")+PlayerPrefs.GetInt("3Stars45"))/15f*100f);
		PlayerPrefs.SetFloat("19Count",(PlayerPrefs.GetInt("3Stars46")+PlayerPrefs.GetInt("3Stars47")+PlayerPrefs.GetInt("3Stars48")+PlayerPrefs.GetInt("3Stars49")+PlayerPrefs.GetInt("3Stars50")
				+PlayerPrefs.GetInt("3Stars51")+PlayerPrefs.GetInt("3Stars52")+PlayerPrefs.GetInt("3Stars53")+PlayerPrefs.GetInt("3Stars54")+PlayerPrefs.GetInt("3Stars55")
				+PlayerPrefs.GetInt("3Stars56")+PlayerPrefs.GetInt("3Stars57")+PlayerPrefs.GetInt("3Stars58")+PlayerPrefs.GetInt("3Stars59")+PlayerPrefs.GetInt("3Stars60"))/15f*100f);
		// All sixty 3Stars keys over 60, the same sum that is stored in 3StarCount further down; a
		// sum of 30 gives 50.
		PlayerPrefs.SetFloat("20Count",(PlayerPrefs.GetInt("3Stars1")+PlayerPrefs.GetInt("3Stars2")+PlayerPrefs.GetInt("3Stars3")+PlayerPrefs.GetInt("3Stars4")+PlayerPrefs.GetInt("3Stars5")
				+PlayerPrefs.GetInt("3Stars6")+PlayerPrefs.GetInt("3Stars7")+PlayerPrefs.GetInt("3Stars8")+PlayerPrefs.GetInt("3Stars9")+PlayerPrefs.GetInt("3Stars10")
				+PlayerPrefs.GetInt("3Stars11")+PlayerPrefs.GetInt("3Stars12")+PlayerPrefs.GetInt("3Stars13")+PlayerPrefs.GetInt("3Stars14")+PlayerPrefs.GetInt("3Stars15")
				+PlayerPrefs.GetInt("3Stars16")+PlayerPrefs.GetInt("3Stars17")+PlayerPrefs.GetInt("3Stars18")+PlayerPrefs.GetInt("3Stars19")+PlayerPrefs.GetInt("3Stars20")
				+PlayerPrefs.GetInt("3Stars21")+PlayerPrefs.GetInt("3Stars22")+PlayerPrefs.GetInt("3Stars23")+PlayerPrefs.GetInt("3Stars24")+PlayerPrefs.GetInt("3Stars25")
				+PlayerPrefs.GetInt("3Stars26")+PlayerPrefs.GetInt("3Stars27")+PlayerPrefs.GetInt("3Stars28")+PlayerPrefs.GetInt("3Stars29")+PlayerPrefs.GetInt("3Stars30")
				+PlayerPrefs.GetInt("3Stars31")+PlayerPrefs.GetInt("3Stars32")+PlayerPrefs.GetInt("3Stars33")+PlayerPrefs.GetInt("3Stars34")+PlayerPrefs.GetInt("3Stars35")
				+PlayerPrefs.GetInt("3Stars36")+PlayerPrefs.GetInt("3Stars37")+PlayerPrefs.GetInt("3Stars38")+PlayerPrefs.GetInt("3Stars39")+PlayerPrefs.GetInt("3Stars40")
				+PlayerPrefs.GetInt("3Stars41")+PlayerPrefs.GetInt("3Stars42")+PlayerPrefs.GetInt("3Stars43")+PlayerPrefs.GetInt("3Stars44")+PlayerPrefs.GetInt("3Stars45")
				+PlayerPrefs.GetInt("3Stars46")+PlayerPrefs.GetInt("3Stars47")+PlayerPrefs.GetInt("3Stars48")+PlayerPrefs.GetInt("3Stars49")+PlayerPrefs.GetInt("3Stars50")
				+PlayerPrefs.GetInt("3Stars51")+PlayerPrefs.GetInt("3Stars52")+PlayerPrefs.GetInt("3Stars53")+PlayerPrefs.GetInt("3Stars54")+PlayerPrefs.GetInt("3Stars55")
				+PlayerPrefs.GetInt("3Stars56")+PlayerPrefs.GetInt("3Stars57")+PlayerPrefs.GetInt("3Stars58")+PlayerPrefs.GetInt("3Stars59")+PlayerPrefs.GetInt("3Stars60"))/60f*100f);
		// The ship counters share a divisor of 1000, matching the more-than-999 unlock checks
		// below: StandardShips at 250 gives 25, at 1000 gives 100.
		PlayerPrefs.SetFloat("21Count",(PlayerPrefs.GetInt("StandardShips"))/1000f*100f);
		PlayerPrefs.SetFloat("22Count",(PlayerPrefs.GetInt("NinjaShips"))/1000f*100f);
		PlayerPrefs.SetFloat("23Count",(PlayerPrefs.GetInt("SniperShips"))/1000f*100f);
		PlayerPrefs.SetFloat("24Count",(PlayerPrefs.GetInt("BomberShips"))/1000f*100f);
		PlayerPrefs.SetFloat("25Count",(PlayerPrefs.GetInt("TankShips"))/1000f*100f);
		// InkCount uses the same 1000 scale and the same more-than-999 threshold as the ship
		// counters.
		PlayerPrefs.SetFloat("26Count",(PlayerPrefs.GetInt("InkCount"))/1000f*100f);
		// Level60noInk here and Level60noHit on the next line give 100 at 1, which is also the
		// exact value their unlock checks require.
		PlayerPrefs.SetFloat("27Count",PlayerPrefs.GetInt("Level60noInk")/1f*100f);
		PlayerPrefs.SetFloat("28Count",PlayerPrefs.GetInt("Level60noHit")/1f*100f);
		// WinCount is scaled by 88 to match the more-than-87 check below: 44 wins give 50.
		PlayerPrefs.SetFloat("29Count",PlayerPrefs.GetInt("WinCount")/88f*100f);
		// ShipCount is scaled by 10000 to match the more-than-9999 check: 2500 gives 25.
		PlayerPrefs.SetFloat("30Count",PlayerPrefs.GetInt("ShipCount")/10000f*100f);

		// Each progress animator is driven by a float parameter with the same name as its
		// PlayerPrefs key. Renaming a key means changing the parameter in the Animator controller
		// too.
		animCount2.SetFloat("2Count",PlayerPrefs.GetFloat("2Count"));
		animCount3.SetFloat("3Count",PlayerPrefs.GetFloat("3Count"));
		animCount4.SetFloat("4Count",PlayerPrefs.GetFloat("4Count"));
		animCount5.SetFloat("5Count",PlayerPrefs.GetFloat("5Count"));
		animCount6.SetFloat("6Count",PlayerPrefs.GetFloat("6Count"));
		animCount7.SetFloat("7Count",PlayerPrefs.GetFloat("7Count"));
		animCount8.SetFloat("8Count",PlayerPrefs.GetFloat("8Count"));
		animCount9.SetFloat("9Count",PlayerPrefs.GetFloat("9Count"));
		animCount10.SetFloat("10Count",PlayerPrefs.GetFloat("10Count"));
		animCount11.SetFloat("11Count",PlayerPrefs.GetFloat("11Count"));
		animCount12.SetFloat("12Count",PlayerPrefs.GetFloat("12Count"));
		animCount13.SetFloat("13Count",PlayerPrefs.GetFloat("13Count"));
		animCount14.SetFloat("14Count",PlayerPrefs.GetFloat("14Count"));
		animCount15.SetFloat("15Count",PlayerPrefs.GetFloat("15Count"));
		animCount16.SetFloat("16Count",PlayerPrefs.GetFloat("16Count"));
		animCount17.SetFloat("17Count",PlayerPrefs.GetFloat("17Count"));
		animCount18.SetFloat("18Count",PlayerPrefs.GetFloat("18Count"));
		animCount19.SetFloat("19Count",PlayerPrefs.GetFloat("19Count"));
		animCount20.SetFloat("20Count",PlayerPrefs.GetFloat("20Count"));
		animCount21.SetFloat("21Count",PlayerPrefs.GetFloat("21Count"));
		animCount22.SetFloat("22Count",PlayerPrefs.GetFloat("22Count"));
		animCount23.SetFloat("23Count",PlayerPrefs.GetFloat("23Count"));
		animCount24.SetFloat("24Count",PlayerPrefs.GetFloat("24Count"));
		animCount25.SetFloat("25Count",PlayerPrefs.GetFloat("25Count"));
		animCount26.SetFloat("26Count",PlayerPrefs.GetFloat("26Count"));
		animCount27.SetFloat("27Count",PlayerPrefs.GetFloat("27Count"));
		animCount28.SetFloat("28Count",PlayerPrefs.GetFloat("28Count"));
		animCount29.SetFloat("29Count",PlayerPrefs.GetFloat("29Count"));
		// The animator floats are set once, in Start; nothing in this component updates them again
		// while the menu is open.
		animCount30.SetFloat("30Count",PlayerPrefs.GetFloat("30Count"));

		// Marks level N as played by setting lvlN to 1 whenever StarsN is above 0. These writes
		// only raise a flag to 1 and never clear one, and they come after the NCount percentages
		// above were written, so a newly starred level is counted in those percentages on the next
		// run of Start.
		if(PlayerPrefs.GetInt("Stars1")>0){PlayerPrefs.SetInt("lvl1",1);}
		if(PlayerPrefs.GetInt("Stars2")>0){PlayerPrefs.SetInt("lvl2",1);}
		if(PlayerPrefs.GetInt("Stars3")>0){PlayerPrefs.SetInt("lvl3",1);}
		if(PlayerPrefs.GetInt("Stars4")>0){PlayerPrefs.SetInt("lvl4",1);}
		if(PlayerPrefs.GetInt("Stars5")>0){PlayerPrefs.SetInt("lvl5",1);}
		if(PlayerPrefs.GetInt("Stars6")>0){PlayerPrefs.SetInt("lvl6",1);}
		if(PlayerPrefs.GetInt("Stars7")>0){PlayerPrefs.SetInt("lvl7",1);}
		if(PlayerPrefs.GetInt("Stars8")>0){PlayerPrefs.SetInt("lvl8",1);}
		if(PlayerPrefs.GetInt("Stars9")>0){PlayerPrefs.SetInt("lvl9",1);}

		if(PlayerPrefs.GetInt("Stars10")>0){PlayerPrefs.SetInt("lvl10",1);}
		if(PlayerPrefs.GetInt("Stars11")>0){PlayerPrefs.SetInt("lvl11",1);}
		if(PlayerPrefs.GetInt("Stars12")>0){PlayerPrefs.SetInt("lvl12",1);}
		if(PlayerPrefs.GetInt("Stars13")>0){PlayerPrefs.SetInt("lvl13",1);}
		if(PlayerPrefs.GetInt("Stars14")>0){PlayerPrefs.SetInt("lvl14",1);}
		if(PlayerPrefs.GetInt("Stars15")>0){PlayerPrefs.SetInt("lvl15",1);}
		if(PlayerPrefs.GetInt("Stars16")>0){PlayerPrefs.SetInt("lvl16",1);}
		if(PlayerPrefs.GetInt("Stars17")>0){PlayerPrefs.SetInt("lvl17",1);}
		if(PlayerPrefs.GetInt("Stars18")>0){PlayerPrefs.SetInt("lvl18",1);}
		if(PlayerPrefs.GetInt("Stars19")>0){PlayerPrefs.SetInt("lvl19",1);}

		if(PlayerPrefs.GetInt("Stars20")>0){PlayerPrefs.SetInt("lvl20",1);}
		if(PlayerPrefs.GetInt("Stars20")>0){PlayerPrefs.SetInt("lvl20",1);}
		if(PlayerPrefs.GetInt("Stars21")>0){PlayerPrefs.SetInt("lvl21",1);}
		if(PlayerPrefs.GetInt("Stars22")>0){PlayerPrefs.SetInt("lvl22",1);}
		if(PlayerPrefs.GetInt("Stars23")>0){PlayerPrefs.SetInt("lvl23",1);}
		if(PlayerPrefs.GetInt("Stars24")>0){PlayerPrefs.SetInt("lvl24",1);}
		if(PlayerPrefs.GetInt("Stars25")>0){PlayerPrefs.SetInt("lvl25",1);}
		if(PlayerPrefs.GetInt("Stars26")>0){PlayerPrefs.SetInt("lvl26",1);}
		if(PlayerPrefs.GetInt("Stars27")>0){PlayerPrefs.SetInt("lvl27",1);}
		if(PlayerPrefs.GetInt("Stars28")>0){PlayerPrefs.SetInt("lvl28",1);}

		if(PlayerPrefs.GetInt("Stars29")>0){PlayerPrefs.SetInt("lvl29",1);}
		if(PlayerPrefs.GetInt("Stars30")>0){PlayerPrefs.SetInt("lvl30",1);}
		if(PlayerPrefs.GetInt("Stars31")>0){PlayerPrefs.SetInt("lvl31",1);}
		if(PlayerPrefs.GetInt("Stars32")>0){PlayerPrefs.SetInt("lvl32",1);}
		if(PlayerPrefs.GetInt("Stars33")>0){PlayerPrefs.SetInt("lvl33",1);}
		if(PlayerPrefs.GetInt("Stars34")>0){PlayerPrefs.SetInt("lvl34",1);}
		if(PlayerPrefs.GetInt("Stars35")>0){PlayerPrefs.SetInt("lvl35",1);}
		if(PlayerPrefs.GetInt("Stars36")>0){PlayerPrefs.SetInt("lvl36",1);}
		if(PlayerPrefs.GetInt("Stars37")>0){PlayerPrefs.SetInt("lvl37",1);}
		if(PlayerPrefs.GetInt("Stars38")>0){PlayerPrefs.SetInt("lvl38",1);}

		if(PlayerPrefs.GetInt("Stars39")>0){PlayerPrefs.SetInt("lvl39",1);}
		if(PlayerPrefs.GetInt("Stars40")>0){PlayerPrefs.SetInt("lvl40",1);}
		if(PlayerPrefs.GetInt("Stars41")>0){PlayerPrefs.SetInt("lvl41",1);}
		if(PlayerPrefs.GetInt("Stars42")>0){PlayerPrefs.SetInt("lvl42",1);}
		if(PlayerPrefs.GetInt("Stars43")>0){PlayerPrefs.SetInt("lvl43",1);}
		if(PlayerPrefs.GetInt("Stars44")>0){PlayerPrefs.SetInt("lvl44",1);}
		if(PlayerPrefs.GetInt("Stars45")>0){PlayerPrefs.SetInt("lvl45",1);}
		if(PlayerPrefs.GetInt("Stars46")>0){PlayerPrefs.SetInt("lvl46",1);}
		if(PlayerPrefs.GetInt("Stars47")>0){PlayerPrefs.SetInt("lvl47",1);}
		if(PlayerPrefs.GetInt("Stars48")>0){PlayerPrefs.SetInt("lvl48",1);}

		if(PlayerPrefs.GetInt("Stars49")>0){PlayerPrefs.SetInt("lvl49",1);}
		if(PlayerPrefs.GetInt("Stars50")>0){PlayerPrefs.SetInt("lvl50",1);}
		if(PlayerPrefs.GetInt("Stars50")>0){PlayerPrefs.SetInt("lvl50",1);}
		if(PlayerPrefs.GetInt("Stars51")>0){PlayerPrefs.SetInt("lvl51",1);}
		if(PlayerPrefs.GetInt("Stars52")>0){PlayerPrefs.SetInt("lvl52",1);}
		if(PlayerPrefs.GetInt("Stars53")>0){PlayerPrefs.SetInt("lvl53",1);}
		if(PlayerPrefs.GetInt("Stars54")>0){PlayerPrefs.SetInt("lvl54",1);}
		if(PlayerPrefs.GetInt("Stars55")>0){PlayerPrefs.SetInt("lvl55",1);}
		if(PlayerPrefs.GetInt("Stars56")>0){PlayerPrefs.SetInt("lvl56",1);}
		if(PlayerPrefs.GetInt("Stars57")>0){PlayerPrefs.SetInt("lvl57",1);}
		if(PlayerPrefs.GetInt("Stars58")>0){PlayerPrefs.SetInt("lvl58",1);}
		if(PlayerPrefs.GetInt("Stars59")>0){PlayerPrefs.SetInt("lvl59",1);}
		if(PlayerPrefs.GetInt("Stars60")>0){PlayerPrefs.SetInt("lvl60",1);}

		// Rebuilds 3StarCount as the sum of 3Stars1 to 3Stars60. The unlock checks for Head3,
		// Head4 and Head5 below read this fresh total, while the percentages for costumes 3 to 5
		// above used the stored one.
		PlayerPrefs.SetInt("3StarCount",PlayerPrefs.GetInt("3Stars1")+PlayerPrefs.GetInt("3Stars2")+PlayerPrefs.GetInt("3Stars3")+PlayerPrefs.GetInt("3Stars4")+PlayerPrefs.GetInt("3Stars5")
				+PlayerPrefs.GetInt("3Stars6")+PlayerPrefs.GetInt("3Stars7")+PlayerPrefs.GetInt("3Stars8")+PlayerPrefs.GetInt("3Stars9")+PlayerPrefs.GetInt("3Stars10")
				+PlayerPrefs.GetInt("3Stars11")+PlayerPrefs.GetInt("3Stars12")+PlayerPrefs.GetInt("3Stars13")+PlayerPrefs.GetInt("3Stars14")+PlayerPrefs.GetInt("3Stars15")
				+PlayerPrefs.GetInt("3Stars16")+PlayerPrefs.GetInt("3Stars17")+PlayerPrefs.GetInt("3Stars18")+PlayerPrefs.GetInt("3Stars19")+PlayerPrefs.GetInt("3Stars20")
				+PlayerPrefs.GetInt("3Stars21")+PlayerPrefs.GetInt("3Stars22")+PlayerPrefs.GetInt("3Stars23")+PlayerPrefs.GetInt("3Stars24")+PlayerPrefs.GetInt("3Stars25")
				+PlayerPrefs.GetInt("3Stars26")+PlayerPrefs.GetInt("3Stars27")+PlayerPrefs.GetInt("3Stars28")+PlayerPrefs.GetInt("3Stars29")+PlayerPrefs.GetInt("3Stars30")
				+PlayerPrefs.GetInt("3Stars31")+PlayerPrefs.GetInt("3Stars32")+PlayerPrefs.GetInt("3Stars33")+PlayerPrefs.GetInt("3Stars34")+PlayerPrefs.GetInt("3Stars35")
				+PlayerPrefs.GetInt("3Stars36")+PlayerPrefs.GetInt("3Stars37")+PlayerPrefs.GetInt("3Stars38")+PlayerPrefs.GetInt("3Stars39")+PlayerPrefs.GetInt("3Stars40")
				+PlayerPrefs.GetInt("3Stars41")+PlayerPrefs.GetInt("3Stars42")+PlayerPrefs.GetInt("3Stars43")+PlayerPrefs.GetInt("3Stars44")+PlayerPrefs.GetInt("3Stars45")
				+PlayerPrefs.GetInt("3Stars46")+PlayerPrefs.GetInt("3Stars47")+PlayerPrefs.GetInt("3Stars48")+PlayerPrefs.GetInt("3Stars49")+PlayerPrefs.GetInt("3Stars50")
				+PlayerPrefs.GetInt("3Stars51")+PlayerPrefs.GetInt("3Stars52")+PlayerPrefs.GetInt("3Stars53")+PlayerPrefs.GetInt("3Stars54")+PlayerPrefs.GetInt("3Stars55")
				+PlayerPrefs.GetInt("3Stars56")+PlayerPrefs.GetInt("3Stars57")+PlayerPrefs.GetInt("3Stars58")+PlayerPrefs.GetInt("3Stars59")+PlayerPrefs.GetInt("3Stars60"));


		// From here on each costume gets one if/else pair: a met condition paints its head and
		// costume object white and hides its Count and Percent objects; otherwise both are painted
		// black and the progress objects shown. Because OnMouseDown tests the head for exactly
		// this white, these blocks are what make a costume selectable, and they run once per scene
		// load. Head2 is gated on TutorialComplete above 0, not on the lvl1 key that feeds its
		// percentage.
		if(PlayerPrefs.GetInt("TutorialComplete")>0){
			Head2.renderer.material.color = new Color32(255, 255, 255, 255);
			Heli.renderer.material.color = new Color32(255, 255, 255, 255);
			// Only the renderers are switched, so the Count and Percent objects stay active and
			// keep their transforms while hidden.
			Count2.renderer.enabled = false;
			Percent2.renderer.enabled = false;
		}else{
			Head2.renderer.material.color = new Color32(0, 0, 0, 255);
			Heli.renderer.material.color = new Color32(0, 0, 0, 255);
			Count2.renderer.enabled = true;
			Percent2.renderer.enabled = true;
		}
		
		// Any three-star total above 0 unlocks Head3.
		if(PlayerPrefs.GetInt("3StarCount")>0){
			Head3.renderer.material.color = new Color32(255, 255, 255, 255);
			Trucker.renderer.material.color = new Color32(255, 255, 255, 255);
			Count3.renderer.enabled = false;
			Percent3.renderer.enabled = false;
		}else{
			Head3.renderer.material.color = new Color32(0, 0, 0, 255);
			Trucker.renderer.material.color = new Color32(0, 0, 0, 255);
			Count3.renderer.enabled = true;
			Percent3.renderer.enabled = true;
		}
			
		// More than 4 means at least 5, the same 5 used as the divisor for 4Count.
		if(PlayerPrefs.GetInt("3StarCount")>4){
			Head4.renderer.material.color = new Color32(255, 255, 255, 255);
			Worker.renderer.material.color = new Color32(255, 255, 255, 255);
			Count4.renderer.enabled = false;
			Percent4.renderer.enabled = false;
		}else{
			Head4.renderer.material.color = new Color32(0, 0, 0, 255);
			Worker.renderer.material.color = new Color32(0, 0, 0, 255);
			Count4.renderer.enabled = true;
			Percent4.renderer.enabled = true;

		}
		
		// More than 19 means at least 20, matching the 20 used for 5Count.
		if(PlayerPrefs.GetInt("3StarCount")>19){
			Head5.renderer.material.color = new Color32(255, 255, 255, 255);
			Suit.renderer.material.color = new Color32(255, 255, 255, 255);
			Count5.renderer.enabled = false;
			Percent5.renderer.enabled = false;
		}else{
			Head5.renderer.material.color = new Color32(0, 0, 0, 255);
			Suit.renderer.material.color = new Color32(0, 0, 0, 255);
			Count5.renderer.enabled = true;
			Percent5.renderer.enabled = true;
		}
		
		// Exact comparison: only a stored 1 unlocks; 2 or any other value leaves the costume
		// black. The TW block below works the same way.
		if(PlayerPrefs.GetInt("FB")==1){
			Head6.renderer.material.color = new Color32(255, 255, 255, 255);
			FB.renderer.material.color = new Color32(255, 255, 255, 255);
			Count6.renderer.enabled = false;
			Percent6.renderer.enabled = false;
		}else{
			Head6.renderer.material.color = new Color32(0, 0, 0, 255);
			FB.renderer.material.color = new Color32(0, 0, 0, 255);
			Count6.renderer.enabled = true;
			Percent6.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("TW")==1){
			Head7.renderer.material.color = new Color32(255, 255, 255, 255);
			TW.renderer.material.color = new Color32(255, 255, 255, 255);
			Count7.renderer.enabled = false;
			Percent7.renderer.enabled = false;
		}else{
			Head7.renderer.material.color = new Color32(0, 0, 0, 255);
			TW.renderer.material.color = new Color32(0, 0, 0, 255);
			Count7.renderer.enabled = true;
			Percent7.renderer.enabled = true;
		}
			
		// More than 9 losses, so the tenth unlocks it; 10 is also where 8Count reaches 100.
		if(PlayerPrefs.GetInt("LossCount")>9){
			Head8.renderer.material.color = new Color32(255, 255, 255, 255);
			Zombie.renderer.material.color = new Color32(255, 255, 255, 255);
			Count8.renderer.enabled = false;
			Percent8.renderer.enabled = false;
		}else{
			Head8.renderer.material.color = new Color32(0, 0, 0, 255);
			Zombie.renderer.material.color = new Color32(0, 0, 0, 255);
			Count8.renderer.enabled = true;
			Percent8.renderer.enabled = true;

		}
		
		// GridCount follows the same at-least-10 rule as LossCount.
		if(PlayerPrefs.GetInt("GridCount")>9){
			Head9.renderer.material.color = new Color32(255, 255, 255, 255);
			Blind.renderer.material.color = new Color32(255, 255, 255, 255);
			Count9.renderer.enabled = false;
			Percent9.renderer.enabled = false;
		}else{
			Head9.renderer.material.color = new Color32(0, 0, 0, 255);
			Blind.renderer.material.color = new Color32(0, 0, 0, 255);
			Count9.renderer.enabled = true;
			Percent9.renderer.enabled = true;
		}
		
		// Exactly 1 is required here, as for FB and TW.
		if(PlayerPrefs.GetInt("InkBlast8")==1){
			Head10.renderer.material.color = new Color32(255, 255, 255, 255);
			Artist.renderer.material.color = new Color32(255, 255, 255, 255);
			Count10.renderer.enabled = false;
			Percent10.renderer.enabled = false;
		}else{
			Head10.renderer.material.color = new Color32(0, 0, 0, 255);
			Artist.renderer.material.color = new Color32(0, 0, 0, 255);
			Count10.renderer.enabled = true;
			Percent10.renderer.enabled = true;
		}
		
		// Every one of Stars1 to Stars15 must be above 0; a single level without a star keeps
		// Head11 locked, and the && chain stops reading keys at the first failed test.
		if(PlayerPrefs.GetInt("Stars1")>0 && PlayerPrefs.GetInt("Stars2")>0 && PlayerPrefs.GetInt("Stars3")>0 && PlayerPrefs.GetInt("Stars4")>0 && PlayerPrefs.GetInt("Stars5")>0
				    && PlayerPrefs.GetInt("Stars6")>0 && PlayerPrefs.GetInt("Stars7")>0 && PlayerPrefs.GetInt("Stars8")>0 && PlayerPrefs.GetInt("Stars9")>0 && PlayerPrefs.GetInt("Stars10")>0
					&& PlayerPrefs.GetInt("Stars11")>0 && PlayerPrefs.GetInt("Stars12")>0 && PlayerPrefs.GetInt("Stars13")>0 && PlayerPrefs.GetInt("Stars14")>0 && PlayerPrefs.GetInt("Stars15")>0){
			Head11.renderer.material.color = new Color32(255, 255, 255, 255);
			Snorkle.renderer.material.color = new Color32(255, 255, 255, 255);
			Count11.renderer.enabled = false;
			Percent11.renderer.enabled = false;
		}else{
			Head11.renderer.material.color = new Color32(0, 0, 0, 255);
			Snorkle.renderer.material.color = new Color32(0, 0, 0, 255);
			Count11.renderer.enabled = true;
			Percent11.renderer.enabled = true;
		}
	
		// Same above-0 test for levels 16 to 30; the next two blocks do 31 to 45 and 46 to 60.
		if(PlayerPrefs.GetInt("Stars16")>0 && PlayerPrefs.GetInt("Stars17")>0 && PlayerPrefs.GetInt("Stars18")>0 && PlayerPrefs.GetInt("Stars19")>0 && PlayerPrefs.GetInt("Stars20")>0
				   && PlayerPrefs.GetInt("Stars21")>0 && PlayerPrefs.GetInt("Stars22")>0 && PlayerPrefs.GetInt("Stars23")>0 && PlayerPrefs.GetInt("Stars24")>0 && PlayerPrefs.GetInt("Stars25")>0
				   && PlayerPrefs.GetInt("Stars26")>0 && PlayerPrefs.GetInt("Stars27")>0 && PlayerPrefs.GetInt("Stars28")>0 && PlayerPrefs.GetInt("Stars29")>0 && PlayerPrefs.GetInt("Stars30")>0){
			Head12.renderer.material.color = new Color32(255, 255, 255, 255);
			Hazmat.renderer.material.color = new Color32(255, 255, 255, 255);
			Count12.renderer.enabled = false;
			Percent12.renderer.enabled = false;
		}else{
			Head12.renderer.material.color = new Color32(0, 0, 0, 255);
			Hazmat.renderer.material.color = new Color32(0, 0, 0, 255);
			Count12.renderer.enabled = true;
			Percent12.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("Stars31")>0 && PlayerPrefs.GetInt("Stars32")>0 && PlayerPrefs.GetInt("Stars33")>0 && PlayerPrefs.GetInt("Stars34")>0 && PlayerPrefs.GetInt("Stars35")>0
				    && PlayerPrefs.GetInt("Stars36")>0 && PlayerPrefs.GetInt("Stars37")>0 && PlayerPrefs.GetInt("Stars38")>0 && PlayerPrefs.GetInt("Stars39")>0 && PlayerPrefs.GetInt("Stars40")>0
					&& PlayerPrefs.GetInt("Stars41")>0 && PlayerPrefs.GetInt("Stars42")>0 && PlayerPrefs.GetInt("Stars43")>0 && PlayerPrefs.GetInt("Stars44")>0 && PlayerPrefs.GetInt("Stars45")>0){		
			Head13.renderer.material.color = new Color32(255, 255, 255, 255);
			Punk.renderer.material.color = new Color32(255, 255, 255, 255);
			Count13.renderer.enabled = false;
			Percent13.renderer.enabled = false;
		}else{
			Head13.renderer.material.color = new Color32(0, 0, 0, 255);
			Punk.renderer.material.color = new Color32(0, 0, 0, 255);
			Count13.renderer.enabled = true;
			Percent13.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("Stars46")>0 && PlayerPrefs.GetInt("Stars47")>0 && PlayerPrefs.GetInt("Stars48")>0 && PlayerPrefs.GetInt("Stars49")>0 && PlayerPrefs.GetInt("Stars50")>0
				   && PlayerPrefs.GetInt("Stars51")>0 && PlayerPrefs.GetInt("Stars52")>0 && PlayerPrefs.GetInt("Stars53")>0 && PlayerPrefs.GetInt("Stars54")>0 && PlayerPrefs.GetInt("Stars55")>0
				   && PlayerPrefs.GetInt("Stars56")>0 && PlayerPrefs.GetInt("Stars57")>0 && PlayerPrefs.GetInt("Stars58")>0 && PlayerPrefs.GetInt("Stars59")>0 && PlayerPrefs.GetInt("Stars60")>0){
			Head14.renderer.material.color = new Color32(255, 255, 255, 255);
			Rock.renderer.material.color = new Color32(255, 255, 255, 255);
			Count14.renderer.enabled = false;
			Percent14.renderer.enabled = false;
		}else{
			Head14.renderer.material.color = new Color32(0, 0, 0, 255);
			Rock.renderer.material.color = new Color32(0, 0, 0, 255);
			Count14.renderer.enabled = true;
			Percent14.renderer.enabled = true;
		}
		
		// This block needs at least one star on every level from 1 to 60. Star1 is shown only
		// while this costume is locked.
		if(PlayerPrefs.GetInt("Stars1")>0 && PlayerPrefs.GetInt("Stars2")>0 && PlayerPrefs.GetInt("Stars3")>0 && PlayerPrefs.GetInt("Stars4")>0 && PlayerPrefs.GetInt("Stars5")>0
				   && PlayerPrefs.GetInt("Stars6")>0 && PlayerPrefs.GetInt("Stars7")>0 && PlayerPrefs.GetInt("Stars8")>0 && PlayerPrefs.GetInt("Stars9")>0 && PlayerPrefs.GetInt("Stars10")>0
				   && PlayerPrefs.GetInt("Stars11")>0 && PlayerPrefs.GetInt("Stars12")>0 && PlayerPrefs.GetInt("Stars13")>0 && PlayerPrefs.GetInt("Stars14")>0 && PlayerPrefs.GetInt("Stars15")>0
				   && PlayerPrefs.GetInt("Stars16")>0 && PlayerPrefs.GetInt("Stars17")>0 && PlayerPrefs.GetInt("Stars18")>0 && PlayerPrefs.GetInt("Stars19")>0 && PlayerPrefs.GetInt("Stars20")>0
				   && PlayerPrefs.GetInt("Stars21")>0 && PlayerPrefs.GetInt("Stars22")>0 && PlayerPrefs.GetInt("Stars23")>0 && PlayerPrefs.GetInt("Stars24")>0 && PlayerPrefs.GetInt("Stars25")>0
				   && PlayerPrefs.GetInt("Stars26")>0 && PlayerPrefs.GetInt("Stars27")>0 && PlayerPrefs.GetInt("Stars28")>0 && PlayerPrefs.GetInt("Stars29")>0 && PlayerPrefs.GetInt("Stars30")>0
				   && PlayerPrefs.GetInt("Stars31")>0 && PlayerPrefs.GetInt("Stars32")>0 && PlayerPrefs.GetInt("Stars33")>0 && PlayerPrefs.GetInt("Stars34")>0 && PlayerPrefs.GetInt("Stars35")>0
				   && PlayerPrefs.GetInt("Stars36")>0 && PlayerPrefs.GetInt("Stars37")>0 && PlayerPrefs.GetInt("Stars38")>0 && PlayerPrefs.GetInt("Stars39")>0 && PlayerPrefs.GetInt("Stars40")>0
				   && PlayerPrefs.GetInt("Stars41")>0 && PlayerPrefs.GetInt("Stars42")>0 && PlayerPrefs.GetInt("Stars43")>0 && PlayerPrefs.GetInt("Stars44")>0 && PlayerPrefs.GetInt("Stars45")>0
				   && PlayerPrefs.GetInt("Stars46")>0 && PlayerPrefs.GetInt("Stars47")>0 && PlayerPrefs.GetInt("Stars48")>0 && PlayerPrefs.GetInt("Stars49")>0 && PlayerPrefs.GetInt("Stars50")>0
				   && PlayerPrefs.GetInt("Stars51")>0 && PlayerPrefs.GetInt("Stars52")>0 && PlayerPrefs.GetInt("Stars53")>0 && PlayerPrefs.GetInt("Stars54")>0 && PlayerPrefs.GetInt("Stars55")>0
				   && PlayerPrefs.GetInt("Stars56")>0 && PlayerPrefs.GetInt("Stars57")>0 && PlayerPrefs.GetInt("Stars58")>0 && PlayerPrefs.GetInt("Stars59")>0 && PlayerPrefs.GetInt("Stars60")>0){
			Head15.renderer.material.color = new Color32(255, 255, 255, 255);
			Angel.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1.renderer.enabled = false;
			Count15.renderer.enabled = false;
			Percent15.renderer.enabled = false;
		}else{
			Head15.renderer.material.color = new Color32(0, 0, 0, 255);
			Angel.renderer.material.color = new Color32(0, 0, 0, 255);
			Star1.renderer.enabled = true;
			Count15.renderer.enabled = true;
			Percent15.renderer.enabled = true;
		}
		
		// Here each of Stars1 to Stars15 must equal 3 exactly, a stricter test than the above-0
		// check used for Head11 on the same levels; a key holding any other value keeps Head16
		// locked.
		if(PlayerPrefs.GetInt("Stars1")==3 && PlayerPrefs.GetInt("Stars2")==3 && PlayerPrefs.GetInt("Stars3")==3 && PlayerPrefs.GetInt("Stars4")==3 && PlayerPrefs.GetInt("Stars5")==3
				    && PlayerPrefs.GetInt("Stars6")==3 && PlayerPrefs.GetInt("Stars7")==3 && PlayerPrefs.GetInt("Stars8")==3 && PlayerPrefs.GetInt("Stars9")==3 && PlayerPrefs.GetInt("Stars10")==3
					&& PlayerPrefs.GetInt("Stars11")==3 && PlayerPrefs.GetInt("Stars12")==3 && PlayerPrefs.GetInt("Stars13")==3 && PlayerPrefs.GetInt("Stars14")==3 && PlayerPrefs.GetInt("Stars15")==3){
			Head16.renderer.material.color = new Color32(255, 255, 255, 255);
			Mexican.renderer.material.color = new Color32(255, 255, 255, 255);
			Count16.renderer.enabled = false;
			Percent16.renderer.enabled = false;
		}else{
			Head16.renderer.material.color = new Color32(0, 0, 0, 255);
			Mexican.renderer.material.color = new Color32(0, 0, 0, 255);
			Count16.renderer.enabled = true;
			Percent16.renderer.enabled = true;
		}
		
		// Levels 16 to 30 at exactly 3 stars each; the next two blocks test 31 to 45 and 46 to 60
		// the same way.
		if(PlayerPrefs.GetInt("Stars16")==3 && PlayerPrefs.GetInt("Stars17")==3 && PlayerPrefs.GetInt("Stars18")==3 && PlayerPrefs.GetInt("Stars19")==3 && PlayerPrefs.GetInt("Stars20")==3
				   && PlayerPrefs.GetInt("Stars21")==3 && PlayerPrefs.GetInt("Stars22")==3 && PlayerPrefs.GetInt("Stars23")==3 && PlayerPrefs.GetInt("Stars24")==3 && PlayerPrefs.GetInt("Stars25")==3
				   && PlayerPrefs.GetInt("Stars26")==3 && PlayerPrefs.GetInt("Stars27")==3 && PlayerPrefs.GetInt("Stars28")==3 && PlayerPrefs.GetInt("Stars29")==3 && PlayerPrefs.GetInt("Stars30")==3){
			Head17.renderer.material.color = new Color32(255, 255, 255, 255);
			Voodoo.renderer.material.color = new Color32(255, 255, 255, 255);
			Count17.renderer.enabled = false;
			Percent17.renderer.enabled = false;
		}else{
			Head17.renderer.material.color = new Color32(0, 0, 0, 255);
			Voodoo.renderer.material.color = new Color32(0, 0, 0, 255);
			Count17.renderer.enabled = true;
			Percent17.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("Stars31")==3 && PlayerPrefs.GetInt("Stars32")==3 && PlayerPrefs.GetInt("Stars33")==3 && PlayerPrefs.GetInt("Stars34")==3 && PlayerPrefs.GetInt("Stars35")==3
				    && PlayerPrefs.GetInt("Stars36")==3 && PlayerPrefs.GetInt("Stars37")==3 && PlayerPrefs.GetInt("Stars38")==3 && PlayerPrefs.GetInt("Stars39")==3 && PlayerPrefs.GetInt("Stars40")==3
					&& PlayerPrefs.GetInt("Stars41")==3 && PlayerPrefs.GetInt("Stars42")==3 && PlayerPrefs.GetInt("Stars43")==3 && PlayerPrefs.GetInt("Stars44")==3 && PlayerPrefs.GetInt("Stars45")==3){
			Head18.renderer.material.color = new Color32(255, 255, 255, 255);
			Ahab.renderer.material.color = new Color32(255, 255, 255, 255);
			Count18.renderer.enabled = false;
			Percent18.renderer.enabled = false;
		}else{
			Head18.renderer.material.color = new Color32(0, 0, 0, 255);
			Ahab.renderer.material.color = new Color32(0, 0, 0, 255);
			Count18.renderer.enabled = true;
			Percent18.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("Stars46")==3 && PlayerPrefs.GetInt("Stars47")==3 && PlayerPrefs.GetInt("Stars48")==3 && PlayerPrefs.GetInt("Stars49")==3 && PlayerPrefs.GetInt("Stars50")==3
				   && PlayerPrefs.GetInt("Stars51")==3 && PlayerPrefs.GetInt("Stars52")==3 && PlayerPrefs.GetInt("Stars53")==3 && PlayerPrefs.GetInt("Stars54")==3 && PlayerPrefs.GetInt("Stars55")==3
				   && PlayerPrefs.GetInt("Stars56")==3 && PlayerPrefs.GetInt("Stars57")==3 && PlayerPrefs.GetInt("Stars58")==3 && PlayerPrefs.GetInt("Stars59")==3 && PlayerPrefs.GetInt("Stars60")==3){
			Head19.renderer.material.color = new Color32(255, 255, 255, 255);
			Terminator.renderer.material.color = new Color32(255, 255, 255, 255);
			Count19.renderer.enabled = false;
			Percent19.renderer.enabled = false;
		}else{
			Head19.renderer.material.color = new Color32(0, 0, 0, 255);
			Terminator.renderer.material.color = new Color32(0, 0, 0, 255);
			Count19.renderer.enabled = true;
			Percent19.renderer.enabled = true;
		}
		
		// This block needs exactly 3 stars on every level from 1 to 60. Star2 is shown only while
		// this costume is locked.
		if(PlayerPrefs.GetInt("Stars1")==3 && PlayerPrefs.GetInt("Stars2")==3 && PlayerPrefs.GetInt("Stars3")==3 && PlayerPrefs.GetInt("Stars4")==3 && PlayerPrefs.GetInt("Stars5")==3
				   && PlayerPrefs.GetInt("Stars6")==3 && PlayerPrefs.GetInt("Stars7")==3 && PlayerPrefs.GetInt("Stars8")==3 && PlayerPrefs.GetInt("Stars9")==3 && PlayerPrefs.GetInt("Stars10")==3
				   && PlayerPrefs.GetInt("Stars11")==3 && PlayerPrefs.GetInt("Stars12")==3 && PlayerPrefs.GetInt("Stars13")==3 && PlayerPrefs.GetInt("Stars14")==3 && PlayerPrefs.GetInt("Stars15")==3
				   && PlayerPrefs.GetInt("Stars16")==3 && PlayerPrefs.GetInt("Stars17")==3 && PlayerPrefs.GetInt("Stars18")==3 && PlayerPrefs.GetInt("Stars19")==3 && PlayerPrefs.GetInt("Stars20")==3
				   && PlayerPrefs.GetInt("Stars21")==3 && PlayerPrefs.GetInt("Stars22")==3 && PlayerPrefs.GetInt("Stars23")==3 && PlayerPrefs.GetInt("Stars24")==3 && PlayerPrefs.GetInt("Stars25")==3
				   && PlayerPrefs.GetInt("Stars26")==3 && PlayerPrefs.GetInt("Stars27")==3 && PlayerPrefs.GetInt("Stars28")==3 && PlayerPrefs.GetInt("Stars29")==3 && PlayerPrefs.GetInt("Stars30")==3
				   && PlayerPrefs.GetInt("Stars31")==3 && PlayerPrefs.GetInt("Stars32")==3 && PlayerPrefs.GetInt("Stars33")==3 && PlayerPrefs.GetInt("Stars34")==3 && PlayerPrefs.GetInt("Stars35")==3
				   && PlayerPrefs.GetInt("Stars36")==3 && PlayerPrefs.GetInt("Stars37")==3 && PlayerPrefs.GetInt("Stars38")==3 && PlayerPrefs.GetInt("Stars39")==3 && PlayerPrefs.GetInt("Stars40")==3
				   && PlayerPrefs.GetInt("Stars41")==3 && PlayerPrefs.GetInt("Stars42")==3 && PlayerPrefs.GetInt("Stars43")==3 && PlayerPrefs.GetInt("Stars44")==3 && PlayerPrefs.GetInt("Stars45")==3
				   && PlayerPrefs.GetInt("Stars46")==3 && PlayerPrefs.GetInt("Stars47")==3 && PlayerPrefs.GetInt("Stars48")==3 && PlayerPrefs.GetInt("Stars49")==3 && PlayerPrefs.GetInt("Stars50")==3
				   && PlayerPrefs.GetInt("Stars51")==3 && PlayerPrefs.GetInt("Stars52")==3 && PlayerPrefs.GetInt("Stars53")==3 && PlayerPrefs.GetInt("Stars54")==3 && PlayerPrefs.GetInt("Stars55")==3
				   && PlayerPrefs.GetInt("Stars56")==3 && PlayerPrefs.GetInt("Stars57")==3 && PlayerPrefs.GetInt("Stars58")==3 && PlayerPrefs.GetInt("Stars59")==3 && PlayerPrefs.GetInt("Stars60")==3){
			Head20.renderer.material.color = new Color32(255, 255, 255, 255);
			Demon.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2.renderer.enabled = false;
			Count20.renderer.enabled = false;
			Percent20.renderer.enabled = false;
		}else{
			Head20.renderer.material.color = new Color32(0, 0, 0, 255);
			Demon.renderer.material.color = new Color32(0, 0, 0, 255);
			Star2.renderer.enabled = true;
			Count20.renderer.enabled = true;
			Percent20.renderer.enabled = true;
		}

		// More than 999 means at least 1000, the divisor used for 21Count; the next five blocks
		// apply the same threshold to the other ship counters and to InkCount.
		if(PlayerPrefs.GetInt("StandardShips")>999){
			Head21.renderer.material.color = new Color32(255, 255, 255, 255);
			Pirate.renderer.material.color = new Color32(255, 255, 255, 255);
			Count21.renderer.enabled = false;
			Percent21.renderer.enabled = false;
		}else{
			Head21.renderer.material.color = new Color32(0, 0, 0, 255);
			Pirate.renderer.material.color = new Color32(0, 0, 0, 255);
			Count21.renderer.enabled = true;
			Percent21.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("NinjaShips")>999){
			Head22.renderer.material.color = new Color32(255, 255, 255, 255);
			Ninja.renderer.material.color = new Color32(255, 255, 255, 255);
			Count22.renderer.enabled = false;
			Percent22.renderer.enabled = false;
		}else{
			Head22.renderer.material.color = new Color32(0, 0, 0, 255);
			Ninja.renderer.material.color = new Color32(0, 0, 0, 255);
			Count22.renderer.enabled = true;
			Percent22.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("SniperShips")>999){
			Head23.renderer.material.color = new Color32(255, 255, 255, 255);
			Archer.renderer.material.color = new Color32(255, 255, 255, 255);
			Count23.renderer.enabled = false;
			Percent23.renderer.enabled = false;
		}else{
			Head23.renderer.material.color = new Color32(0, 0, 0, 255);
			Archer.renderer.material.color = new Color32(0, 0, 0, 255);
			Count23.renderer.enabled = true;
			Percent23.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("BomberShips")>999){
			Head24.renderer.material.color = new Color32(255, 255, 255, 255);
			Cowboy.renderer.material.color = new Color32(255, 255, 255, 255);
			Count24.renderer.enabled = false;
			Percent24.renderer.enabled = false;
		}else{
			Head24.renderer.material.color = new Color32(0, 0, 0, 255);
			Cowboy.renderer.material.color = new Color32(0, 0, 0, 255);
			Count24.renderer.enabled = true;
			Percent24.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("TankShips")>999){
			Head25.renderer.material.color = new Color32(255, 255, 255, 255);
			Rambo.renderer.material.color = new Color32(255, 255, 255, 255);
			Count25.renderer.enabled = false;
			Percent25.renderer.enabled = false;
		}else{
			Head25.renderer.material.color = new Color32(0, 0, 0, 255);
			Rambo.renderer.material.color = new Color32(0, 0, 0, 255);
			Count25.renderer.enabled = true;
			Percent25.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("InkCount")>999){
			Head26.renderer.material.color = new Color32(255, 255, 255, 255);
			Wig.renderer.material.color = new Color32(255, 255, 255, 255);
			Count26.renderer.enabled = false;
			Percent26.renderer.enabled = false;
		}else{
			Head26.renderer.material.color = new Color32(0, 0, 0, 255);
			Wig.renderer.material.color = new Color32(0, 0, 0, 255);
			Count26.renderer.enabled = true;
			Percent26.renderer.enabled = true;
		}
		
		// Level60noInk here and Level60noHit in the next block unlock only at exactly 1.
		if(PlayerPrefs.GetInt("Level60noInk")==1){
			Head27.renderer.material.color = new Color32(255, 255, 255, 255);
			Spartan.renderer.material.color = new Color32(255, 255, 255, 255);
			Count27.renderer.enabled = false;
			Percent27.renderer.enabled = false;
		}else{
			Head27.renderer.material.color = new Color32(0, 0, 0, 255);
			Spartan.renderer.material.color = new Color32(0, 0, 0, 255);
			Count27.renderer.enabled = true;
			Percent27.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("Level60noHit")==1){
			Head28.renderer.material.color = new Color32(255, 255, 255, 255);
			KungFu.renderer.material.color = new Color32(255, 255, 255, 255);
			Count28.renderer.enabled = false;
			Percent28.renderer.enabled = false;
		}else{
			Head28.renderer.material.color = new Color32(0, 0, 0, 255);
			KungFu.renderer.material.color = new Color32(0, 0, 0, 255);
			Count28.renderer.enabled = true;
			Percent28.renderer.enabled = true;
		}
		
		// At least 88 wins, the same 88 that scales 29Count.
		if(PlayerPrefs.GetInt("WinCount")>87){
			Head29.renderer.material.color = new Color32(255, 255, 255, 255);
			Wizard.renderer.material.color = new Color32(255, 255, 255, 255);
			Count29.renderer.enabled = false;
			Percent29.renderer.enabled = false;
		}else{
			Head29.renderer.material.color = new Color32(0, 0, 0, 255);
			Wizard.renderer.material.color = new Color32(0, 0, 0, 255);
			Count29.renderer.enabled = true;
			Percent29.renderer.enabled = true;
		}
		
		// At least 10000, the same scale as 30Count.
		if(PlayerPrefs.GetInt("ShipCount")>9999){
			Head30.renderer.material.color = new Color32(255, 255, 255, 255);
			King.renderer.material.color = new Color32(255, 255, 255, 255);
			Count30.renderer.enabled = false;
			Percent30.renderer.enabled = false;
		}else{
			Head30.renderer.material.color = new Color32(0, 0, 0, 255);
			King.renderer.material.color = new Color32(0, 0, 0, 255);
			Count30.renderer.enabled = true;
			Percent30.renderer.enabled = true;
		}
		
	}

	/// <summary>
	/// Runs every frame and re-derives the visible selection from the Costume key alone, so a click
	/// in OnMouseDown, which only writes that key, shows on screen from the next Update. Each of
	/// the 30 branches shows its name object when the key matches and hides it otherwise, so at
	/// most one name is visible; if the key matches none, all names are hidden and X keeps its last
	/// position.
	/// </summary>
	private void Update () {
		

		//All of the bookmarked conditional calculations belong here in the Update method



		//Checking Costume costume status, whether or not it has said value displaying any text
		if(PlayerPrefs.GetString("Costume")=="None"){
			// X goes 0.25 units left of the head at the head's height. The two-argument Vector3
			// constructor sets z to 0, so X is placed at z = 0 whatever depth it or the head had.
			X.transform.position = new Vector3(Head1.transform.position.x-0.25f, Head1.transform.position.y);
			NoneName.renderer.enabled = true;
		}else{ NoneName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Heli"){
			X.transform.position = new Vector3(Head2.transform.position.x-0.25f, Head2.transform.position.y);
			HeliName.renderer.enabled = true;
		}else{ HeliName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Trucker"){
			X.transform.position = new Vector3(Head3.transform.position.x-0.25f, Head3.transform.position.y);
			TruckerName.renderer.enabled = true;
		}else{TruckerName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Worker"){
			X.transform.position = new Vector3(Head4.transform.position.x-0.25f, Head4.transform.position.y);
			WorkerName.renderer.enabled = true;
		}else{WorkerName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Suit"){
			X.transform.position = new Vector3(Head5.transform.position.x-0.25f, Head5.transform.position.y);
			SuitName.renderer.enabled = true;
		}else{SuitName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="FB"){
			X.transform.position = new Vector3(Head6.transform.position.x-0.25f, Head6.transform.position.y);
			FBName.renderer.enabled = true;
		}else{FBName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="TW"){
			X.transform.position = new Vector3(Head7.transform.position.x-0.25f, Head7.transform.position.y);
			TWName.renderer.enabled = true;
		}else{TWName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Zombie"){
			X.transform.position = new Vector3(Head8.transform.position.x-0.25f, Head8.transform.position.y);
			ZombieName.renderer.enabled = true;
		}else{ZombieName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Blind"){
			X.transform.position = new Vector3(Head9.transform.position.x-0.25f, Head9.transform.position.y);
			BlindName.renderer.enabled = true;
		}else{BlindName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Artist"){
			X.transform.position = new Vector3(Head10.transform.position.x-0.25f, Head10.transform.position.y);
			ArtistName.renderer.enabled = true;
		}else{ArtistName.renderer.enabled = false;}

		//Checking Snorkle costume status, whether or not it has said value displaying any text
		if(PlayerPrefs.GetString("Costume")=="Snorkle"){
			X.transform.position = new Vector3(Head11.transform.position.x-0.25f, Head11.transform.position.y);
			SnorkleName.renderer.enabled = true;
		}else{SnorkleName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Hazmat"){
			X.transform.position = new Vector3(Head12.transform.position.x-0.25f, Head12.transform.position.y);
			HazmatName.renderer.enabled = true;
		}else{HazmatName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Punk"){
			X.transform.position = new Vector3(Head13.transform.position.x-0.25f, Head13.transform.position.y);
			PunkName.renderer.enabled = true;
		}else{PunkName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Rock"){
			X.transform.position = new Vector3(Head14.transform.position.x-0.25f, Head14.transform.position.y);
			RockName.renderer.enabled = true;
		}else{RockName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Angel"){
			X.transform.position = new Vector3(Head15.transform.position.x-0.25f, Head15.transform.position.y);
			AngelName.renderer.enabled = true;
			// Immune1 is shown only while Angel is the saved costume, together with its name
			// object.
			Immune1.renderer.enabled = true;
		}else{AngelName.renderer.enabled = false; Immune1.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Mexican"){
			X.transform.position = new Vector3(Head16.transform.position.x-0.25f, Head16.transform.position.y);
			MexicanName.renderer.enabled = true;
		}else{MexicanName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Voodoo"){
			X.transform.position = new Vector3(Head17.transform.position.x-0.25f, Head17.transform.position.y);
			VoodooName.renderer.enabled = true;
		}else{VoodooName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Ahab"){
			X.transform.position = new Vector3(Head18.transform.position.x-0.25f, Head18.transform.position.y);
			AhabName.renderer.enabled = true;
		}else{AhabName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Terminator"){
			X.transform.position = new Vector3(Head19.transform.position.x-0.25f, Head19.transform.position.y);
			TerminatorName.renderer.enabled = true;
		}else{TerminatorName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Demon"){
			X.transform.position = new Vector3(Head20.transform.position.x-0.25f, Head20.transform.position.y);
			// Immune2 follows the same rule for Demon, shown and hidden in step with DemonName.
			DemonName.renderer.enabled = true; Immune2.renderer.enabled = true;
		}else{DemonName.renderer.enabled = false; Immune2.renderer.enabled = false;}

		//Checking Costume costume status, whether or not it has said value displaying any text
		if(PlayerPrefs.GetString("Costume")=="Pirate"){
			X.transform.position = new Vector3(Head21.transform.position.x-0.25f, Head21.transform.position.y);
			PirateName.renderer.enabled = true;
		}else{ PirateName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Ninja"){
			X.transform.position = new Vector3(Head22.transform.position.x-0.25f, Head22.transform.position.y);
			NinjaName.renderer.enabled = true;
		}else{NinjaName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Archer"){
			X.transform.position = new Vector3(Head23.transform.position.x-0.25f, Head23.transform.position.y);
			ArcherName.renderer.enabled = true;
		}else{ArcherName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Cowboy"){
			X.transform.position = new Vector3(Head24.transform.position.x-0.25f, Head24.transform.position.y);
			CowboyName.renderer.enabled = true;
		}else{CowboyName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Rambo"){
			X.transform.position = new Vector3(Head25.transform.position.x-0.25f, Head25.transform.position.y);
			RamboName.renderer.enabled = true;
		}else{RamboName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Wig"){
			X.transform.position = new Vector3(Head26.transform.position.x-0.25f, Head26.transform.position.y);
			WigName.renderer.enabled = true;
		}else{WigName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Spartan"){
			X.transform.position = new Vector3(Head27.transform.position.x-0.25f, Head27.transform.position.y);
			SpartanName.renderer.enabled = true;
		}else{SpartanName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="KungFu"){
			X.transform.position = new Vector3(Head28.transform.position.x-0.25f, Head28.transform.position.y);
			KungFuName.renderer.enabled = true;
		}else{KungFuName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="Wizard"){
			X.transform.position = new Vector3(Head29.transform.position.x-0.25f, Head29.transform.position.y);
			WizardName.renderer.enabled = true;
		}else{WizardName.renderer.enabled = false;}
		if(PlayerPrefs.GetString("Costume")=="King"){
			X.transform.position = new Vector3(Head30.transform.position.x-0.25f, Head30.transform.position.y);
			KingName.renderer.enabled = true;
		}else{KingName.renderer.enabled = false;}

		
	}


	//All of the if/else statements and calculations relating to mouse down belongs in the following method
	private void OnMouseDown()
	{
		// Press on the home button: setting Clicked stops a second press from repeating this until
		// a release or exit clears it. The button is nudged 0.1 right and 0.1 down from its rest
		// position (-19.5, -10.0) and greyed to 150; both are undone in OnMouseUpAsButton and
		// OnMouseExit.
		if((gameObject.name=="btnHome") && !Clicked){
			Clicked=true;
			// Sound plays only when the Sound key is exactly 1; with no key stored GetInt returns
			// 0, so clicks stay silent. The same test guards every audio.Play call in this method.
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			btnHome.transform.position = new Vector3(-19.4f, -10.1f);
			// This grey is also the marker OnMouseExit tests to know the button is pressed, so
			// changing the value here means changing the comparison there too.
			btnHome.renderer.material.color = new Color32(150, 150, 150, 255);	
		}
		// Mirror of the home button for btnLevels, nudged 0.1 left and 0.1 down from its rest
		// position (19.5, -10.0).
		if((gameObject.name=="btnLevels") && !Clicked){
			Clicked=true;
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			btnLevels.transform.position = new Vector3(19.4f, -10.1f);
			btnLevels.renderer.material.color = new Color32(150, 150, 150, 255);		
		}

		//The following if statement checks wether or not the string reads the name 'Head1'
		if(gameObject.name=="Head1"){
			// Head1 is the only head selectable without a color check, so choosing no costume
			// always works.
			PlayerPrefs.SetString("Costume", "None");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		// A head can be selected only while its material is exactly the white Start gives unlocked
		// costumes; a black head ignores the click and plays no sound. The string written here
		// must match the one Update and Start compare against, letter for letter.
		if((gameObject.name=="Head2") && Head2.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Heli");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head3") && Head3.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Trucker");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head4") && Head4.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Worker");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head5") && Head5.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Suit");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head6") && Head6.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "FB");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head7") && Head7.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "TW");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head8") && Head8.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Zombie");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head9") && Head9.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Blind");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head10") && Head10.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Artist");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}


		// Heads 11 to 20 write the names that Start maps to Cam.Page 2.
		if((gameObject.name=="Head11") && Head11.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Snorkle");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head12") && Head12.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Hazmat");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head13") && Head13.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Punk");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head14") && Head14.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Rock");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head15") && Head15.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Angel");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head16") && Head16.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Mexican");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head17") && Head17.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Voodoo");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head18") && Head18.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Ahab");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head19") && Head19.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Terminator");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head20") && Head20.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Demon");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}


		// Heads 21 to 30 write the names that Start maps to Cam.Page 3.
		if((gameObject.name=="Head21") && Head21.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Pirate");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head22") && Head22.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Ninja");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head23") && Head23.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Archer");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head24") && Head24.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Cowboy");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head25") && Head25.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Rambo");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head26") && Head26.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Wig");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head27") && Head27.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Spartan");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head28") && Head28.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "KungFu");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head29") && Head29.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "Wizard");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}
		if((gameObject.name=="Head30") && Head30.renderer.material.color==new Color32(255, 255, 255, 255)){
			PlayerPrefs.SetString("Costume", "King");
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
		}

		
		

	}

	//All of the if/else statements and calculations relating to mouse up belongs in the following method
	private void OnMouseUpAsButton()
	{

		// Unity sends OnMouseUpAsButton on release over the same collider that was pressed.
		// Clicked must still be true, so a release after OnMouseExit has already reset it does
		// nothing. The button returns to its rest position and color before the exit animations
		// start.
		if((gameObject.name=="btnHome") && Clicked){
			Clicked=false;	
			btnHome.transform.position = new Vector3(-19.5f, -10.0f);
			btnHome.renderer.material.color = new Color32(255, 255, 255, 255);	
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			// Invoke finds MainMenu by its name string, so renaming that method breaks this call
			// without a compile error. The 0.25 second delay lets the fade and load animations run
			// before the scene changes.
			Invoke("MainMenu", 0.25f);	
		}

		if((gameObject.name=="btnLevels") && Clicked){
			Clicked=false;
			btnLevels.transform.position = new Vector3(19.5f, -10.0f);
			btnLevels.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			// Same sequence as the home button, ending in LevelMenu after the same delay.
			Invoke("LevelMenu", 0.25f);		
		}
		
	}

	//All of the if/else statements and calculations relating to mouse exit belongs in the following method
	private void OnMouseExit()
	{

		// Leaving the collider while a button is held cancels the press. The test uses the grey
		// tint rather than gameObject.name, together with this component's own Clicked flag, and
		// restores position and color without loading anything.
		if((btnHome.renderer.material.color==new Color32(150, 150, 150, 255)) && Clicked){
			Clicked=false;	
			btnHome.transform.position = new Vector3(-19.5f, -10.0f);
			btnHome.renderer.material.color = new Color32(255, 255, 255, 255);	
		}

		// The btnLevels cancel is tested on its own; Clicked is reset by whichever block runs
		// first.
		if((btnLevels.renderer.material.color==new Color32(150, 150, 150, 255)) && Clicked){
			Clicked=false;
			btnLevels.transform.position = new Vector3(19.5f, -10.0f);
			btnLevels.renderer.material.color = new Color32(255, 255, 255, 255);		
		}
			
	}

	//The following methods load a new Level:
	private void MainMenu(){
		// Loads the scene at build index 1, so the scene order in the build settings decides which
		// scene opens.
		Application.LoadLevel(1);
	}
	
	private void LevelMenu(){
		// Loads the scene at build index 4 in the same way.
		Application.LoadLevel(4);
	}
			
}
