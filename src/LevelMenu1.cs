/*
 * Drives a level-select screen from integers stored in PlayerPrefs. Start fades the screen in. For
 * each level k that has at least one star while level k+1 is still locked, it schedules an unlock
 * of k+1 two seconds later. It also shows zero to three star sprites per level. Update then copies
 * every star count and lock flag into an Animator each frame. The mouse handlers form a press,
 * release and leave cycle guarded by Clicked: a press nudges and greys a button, a release
 * restores it, fades out and loads a scene 0.25 seconds later, and leaving restores it without
 * loading.
 */
using UnityEngine;

/// <summary>
/// The mouse handlers pick a branch by comparing gameObject.name with btnHome, btnCostume or lvl1
/// to lvl15, so the same component can sit on any of those seventeen objects. Each copy keeps its
/// own Clicked flag. Each copy also dereferences every field below in Start, Update and
/// OnMouseExit, whichever object it sits on, so all of them must be assigned.
/// </summary>
public class LevelMenu1 : MonoBehaviour {
	/// <summary>
	/// Level buttons 1 to 15. A press moves button k down by 0.1 and tints it and its three stars
	/// grey; a release or exit moves it back up by 0.1 and sets them to white. Buttons 2 to 15
	/// react only while their LockK pref equals 1.
	/// </summary>
	public GameObject lvl1;
	public GameObject lvl2;
	public GameObject lvl3;
	public GameObject lvl4;
	public GameObject lvl5;
	public GameObject lvl6;
	public GameObject lvl7;
	public GameObject lvl8;
	public GameObject lvl9;
	public GameObject lvl10;
	public GameObject lvl11;
	public GameObject lvl12;
	public GameObject lvl13;
	public GameObject lvl14;
	public GameObject lvl15;
	
	/// <summary>
	/// Numbered one ahead of the levels: animLockN is fed StarsN-1 and LockN each frame. So
	/// animLock2 carries level 1's stars and level 2's lock, up to animLock16 with Stars15 and
	/// Lock16.
	/// </summary>
	public Animator animLock2;
	public Animator animLock3;
	public Animator animLock4;
	public Animator animLock5;
	public Animator animLock6;
	public Animator animLock7;
	public Animator animLock8;
	public Animator animLock9;
	public Animator animLock10;
	public Animator animLock11;
	public Animator animLock12;
	public Animator animLock13;
	public Animator animLock14;
	public Animator animLock15;
	public Animator animLock16;
	
	/// <summary>
	/// Three star sprites per level, switched by renderer.enabled in Start. A shows for a StarsK
	/// value of 1 or more, B for 2 or more, and C only for 3. Their material colour follows the
	/// level button's press, release and exit tint.
	/// </summary>
	public GameObject Star1A;
	public GameObject Star1B;
	public GameObject Star1C;
	public GameObject Star2A;
	public GameObject Star2B;
	public GameObject Star2C;
	public GameObject Star3A;
	public GameObject Star3B;
	public GameObject Star3C;
	public GameObject Star4A;
	public GameObject Star4B;
	public GameObject Star4C;
	public GameObject Star5A;
	public GameObject Star5B;
	public GameObject Star5C;
	public GameObject Star6A;
	public GameObject Star6B;
	public GameObject Star6C;
	public GameObject Star7A;
	public GameObject Star7B;
	public GameObject Star7C;
	public GameObject Star8A;
	public GameObject Star8B;
	public GameObject Star8C;
	public GameObject Star9A;
	public GameObject Star9B;
	public GameObject Star9C;
	public GameObject Star10A;
	public GameObject Star10B;
	public GameObject Star10C;
	public GameObject Star11A;
	public GameObject Star11B;
	public GameObject Star11C;
	public GameObject Star12A;
	public GameObject Star12B;
	public GameObject Star12C;
	public GameObject Star13A;
	public GameObject Star13B;
	public GameObject Star13C;
	public GameObject Star14A;
	public GameObject Star14B;
	public GameObject Star14C;
	public GameObject Star15A;
	public GameObject Star15B;
	public GameObject Star15C;
	
	/// <summary>
	/// These two move diagonally when pressed: home by (+0.1, -0.1), costume by (-0.1, -0.1).
	/// Release or exit moves them back by the opposite offsets.
	/// </summary>
	public GameObject btnHome;
	public GameObject btnCostume;
	
	/// <summary>
	/// Press branches require it false and release or exit branches require it true. A press is
	/// therefore acted on once until something clears it, and a release with no recorded press does
	/// nothing. Unity serializes public fields, so its starting value comes from the object's
	/// inspector setting.
	/// </summary>
	public bool Clicked;
	
	/// <summary>
	/// FadeIN and LoadIN play in Start. FadeOUT and LoadOUT play on each release that leads to a
	/// scene change, which Invoke performs 0.25 seconds later.
	/// </summary>
	public Animator animFadeIN;
	public Animator animFadeOUT;
	public Animator animLoadIN;
	public Animator animLoadOUT;
	
	/// <summary>
	/// Runs every frame and re-reads all thirty prefs. An unlock stored by a LockN method two
	/// seconds after Start therefore reaches its Animator on the next frame with no other
	/// signalling. GetInt returns 0 for a missing key, so on a fresh install every parameter is
	/// pushed as 0.
	/// </summary>
	void Update()
	{
		// Worked example: with Stars1 = 2 and Lock2 = 0 at scene start, animLock2 receives Stars1
		// = 2 and Lock2 = 0. About two seconds later Lock2() stores 1, and the following frame
		// sets Lock2 = 1 on the same Animator.
		animLock2.SetInteger("Stars1", PlayerPrefs.GetInt("Stars1"));
		animLock2.SetInteger("Lock2", PlayerPrefs.GetInt("Lock2"));
		animLock3.SetInteger("Stars2", PlayerPrefs.GetInt("Stars2"));
		animLock3.SetInteger("Lock3", PlayerPrefs.GetInt("Lock3"));
		animLock4.SetInteger("Stars3", PlayerPrefs.GetInt("Stars3"));
		animLock4.SetInteger("Lock4", PlayerPrefs.GetInt("Lock4"));
		animLock5.SetInteger("Stars4", PlayerPrefs.GetInt("Stars4"));
		animLock5.SetInteger("Lock5", PlayerPrefs.GetInt("Lock5"));
		animLock6.SetInteger("Stars5", PlayerPrefs.GetInt("Stars5"));
		animLock6.SetInteger("Lock6", PlayerPrefs.GetInt("Lock6"));
		animLock7.SetInteger("Stars6", PlayerPrefs.GetInt("Stars6"));
		animLock7.SetInteger("Lock7", PlayerPrefs.GetInt("Lock7"));
		animLock8.SetInteger("Stars7", PlayerPrefs.GetInt("Stars7"));
		animLock8.SetInteger("Lock8", PlayerPrefs.GetInt("Lock8"));
		animLock9.SetInteger("Stars8", PlayerPrefs.GetInt("Stars8"));
		animLock9.SetInteger("Lock9", PlayerPrefs.GetInt("Lock9"));
		animLock10.SetInteger("Stars9", PlayerPrefs.GetInt("Stars9"));
		animLock10.SetInteger("Lock10", PlayerPrefs.GetInt("Lock10"));
		animLock11.SetInteger("Stars10", PlayerPrefs.GetInt("Stars10"));
		animLock11.SetInteger("Lock11", PlayerPrefs.GetInt("Lock11"));
		animLock12.SetInteger("Stars11", PlayerPrefs.GetInt("Stars11"));
		animLock12.SetInteger("Lock12", PlayerPrefs.GetInt("Lock12"));
		animLock13.SetInteger("Stars12", PlayerPrefs.GetInt("Stars12"));
		animLock13.SetInteger("Lock13", PlayerPrefs.GetInt("Lock13"));
		animLock14.SetInteger("Stars13", PlayerPrefs.GetInt("Stars13"));
		animLock14.SetInteger("Lock14", PlayerPrefs.GetInt("Lock14"));
		animLock15.SetInteger("Stars14", PlayerPrefs.GetInt("Stars14"));
		animLock15.SetInteger("Lock15", PlayerPrefs.GetInt("Lock15"));
		animLock16.SetInteger("Stars15", PlayerPrefs.GetInt("Stars15"));
		animLock16.SetInteger("Lock16", PlayerPrefs.GetInt("Lock16"));
	}
	
	void Start () {
		// Invoke delays run on scaled time. A time scale left at 0 by a paused scene would stop
		// the 2-second unlocks and the 0.25-second loads; 1 lets them run at normal speed.
		Time.timeScale = 1;
		
		// Play switches each Animator straight to the named state, so the intro starts on the
		// first frame whatever the controller's default state is.
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
		
		// MenuMusic is only raised from 0 to 1 here. Any other stored value is left as it is, and
		// the Level methods set it back to 0 when a level is chosen.
		if(PlayerPrefs.GetInt ("MenuMusic") == 0)
		{
			PlayerPrefs.SetInt ("MenuMusic", 1);
		}
		
		// Unlock rule: level k+1 opens once level k has at least one star. For Stars1 = 1 and
		// Lock2 = 0, Lock2() is scheduled for 2 seconds later. For Stars1 = 3 and Lock2 = 1,
		// nothing is scheduled. A pending Invoke dies with this component if the scene is left
		// first, and the same test then runs again on the next visit.
		if (PlayerPrefs.GetInt ("Stars1") > 0 && PlayerPrefs.GetInt ("Lock2") == 0) {
			// Invoke finds the method by this string at run time, so renaming Lock2 without
			// changing the string breaks the unlock with no compile error.
			Invoke ("Lock2", 2);
		}
		
		// The stored count selects the sprites: 3 shows A, B and C; 2 shows A and B; 1 shows only
		// A. Each branch sets all three renderers, so none keeps the state it had in the scene.
		if (PlayerPrefs.GetInt ("Stars1") == 3) {
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = true;
			Star1C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars1") == 2) {
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = true;
			Star1C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars1") == 1) {
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		} else {
			// Covers 0, the default for a level never played, and any value outside 1 to 3: for
			// example, -1 or 4 hide all three stars.
			Star1A.renderer.enabled = false;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		}
		
		// Level 3 opens two seconds after Start once level 2 has at least one star. The same
		// offset-by-one pairing runs on through Stars15 and Lock16.
		if (PlayerPrefs.GetInt ("Stars2") > 0 && PlayerPrefs.GetInt ("Lock3") == 0) {
			Invoke ("Lock3", 2);
		}
		
		if (PlayerPrefs.GetInt ("Stars2") == 3) {
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = true;
			Star2C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars2") == 2) {
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = true;
			Star2C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars2") == 1) {
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		} else {
			Star2A.renderer.enabled = false;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars3") > 0 && PlayerPrefs.GetInt ("Lock4") == 0) {
			Invoke ("Lock4", 2);
		}
		
		// Example: Stars3 = 1 shows Star3A and hides Star3B and Star3C.
		if (PlayerPrefs.GetInt ("Stars3") == 3) {
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = true;
			Star3C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars3") == 2) {
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = true;
			Star3C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars3") == 1) {
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		} else {
			Star3A.renderer.enabled = false;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars4") > 0 && PlayerPrefs.GetInt ("Lock5") == 0) {
			Invoke ("Lock5", 2);
		}
		
		if (PlayerPrefs.GetInt ("Stars4") == 3) {
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = true;
			Star4C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars4") == 2) {
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = true;
			Star4C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars4") == 1) {
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		} else {
			Star4A.renderer.enabled = false;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars5") > 0 && PlayerPrefs.GetInt ("Lock6") == 0) {
			Invoke ("Lock6", 2);
		}
		
		if (PlayerPrefs.GetInt ("Stars5") == 3) {
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = true;
			Star5C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars5") == 2) {
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = true;
			Star5C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars5") == 1) {
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		} else {
			Star5A.renderer.enabled = false;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars6") > 0 && PlayerPrefs.GetInt ("Lock7") == 0) {
			Invoke ("Lock7", 2);
		}
		
		// Example: Stars6 = 2 shows Star6A and Star6B and hides Star6C.
		if (PlayerPrefs.GetInt ("Stars6") == 3) {
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = true;
			Star6C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars6") == 2) {
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = true;
			Star6C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars6") == 1) {
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		} else {
			Star6A.renderer.enabled = false;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars7") > 0 && PlayerPrefs.GetInt ("Lock8") == 0) {
			Invoke ("Lock8", 2);
		}
		if (PlayerPrefs.GetInt ("Stars7") == 3) {
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = true;
			Star7C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars7") == 2) {
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = true;
			Star7C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars7") == 1) {
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		} else {
			Star7A.renderer.enabled = false;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars8") > 0 && PlayerPrefs.GetInt ("Lock9") == 0) {
			Invoke ("Lock9", 2);
		}
		if (PlayerPrefs.GetInt ("Stars8") == 3) {
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = true;
			Star8C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars8") == 2) {
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = true;
			Star8C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars8") == 1) {
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		} else {
			Star8A.renderer.enabled = false;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars9") > 0 && PlayerPrefs.GetInt ("Lock10") == 0) {
			Invoke ("Lock10", 2);
		}
		// Example: Stars9 = 3 shows all of Star9A, Star9B and Star9C.
		if (PlayerPrefs.GetInt ("Stars9") == 3) {
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = true;
			Star9C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars9") == 2) {
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = true;
			Star9C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars9") == 1) {
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		} else {
			Star9A.renderer.enabled = false;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars10") > 0 && PlayerPrefs.GetInt ("Lock11") == 0) {
			Invoke ("Lock11", 2);
		}
		if (PlayerPrefs.GetInt ("Stars10") == 3) {
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = true;
			Star10C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars10") == 2) {
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = true;
			Star10C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars10") == 1) {
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		} else {
			Star10A.renderer.enabled = false;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars11") > 0 && PlayerPrefs.GetInt ("Lock12") == 0) {
			Invoke ("Lock12", 2);
		}
		if (PlayerPrefs.GetInt ("Stars11") == 3) {
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = true;
			Star11C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars11") == 2) {
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = true;
			Star11C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars11") == 1) {
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		} else {
			Star11A.renderer.enabled = false;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars12") > 0 && PlayerPrefs.GetInt ("Lock13") == 0) {
			Invoke ("Lock13", 2);
		}
		if (PlayerPrefs.GetInt ("Stars12") == 3) {
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = true;
			Star12C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars12") == 2) {
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = true;
			Star12C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars12") == 1) {
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		} else {
			Star12A.renderer.enabled = false;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars13") > 0 && PlayerPrefs.GetInt ("Lock14") == 0) {
			Invoke ("Lock14", 2);
		}
		// Example: Stars13 = 0 falls through to the last branch and hides all three.
		if (PlayerPrefs.GetInt ("Stars13") == 3) {
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = true;
			Star13C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars13") == 2) {
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = true;
			Star13C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars13") == 1) {
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		} else {
			Star13A.renderer.enabled = false;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("Stars14") > 0 && PlayerPrefs.GetInt ("Lock15") == 0) {
			Invoke ("Lock15", 2);
		}
		if (PlayerPrefs.GetInt ("Stars14") == 3) {
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = true;
			Star14C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars14") == 2) {
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = true;
			Star14C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars14") == 1) {
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		} else {
			Star14A.renderer.enabled = false;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		}
		
		// The last test goes past the fifteen level buttons: a star on level 15 schedules Lock16,
		// which in this class only animLock16 reads.
		if (PlayerPrefs.GetInt ("Stars15") > 0 && PlayerPrefs.GetInt ("Lock16") == 0) {
			Invoke ("Lock16", 2);
		}
		if (PlayerPrefs.GetInt ("Stars15") == 3) {
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = true;
			Star15C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars15") == 2) {
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = true;
			Star15C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars15") == 1) {
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = false;
			Star15C.renderer.enabled = false;
		} else {
			Star15A.renderer.enabled = false;
			Star15B.renderer.enabled = false;
			Star15C.renderer.enabled = false;
		}
	}
	
	/// <summary>
	/// Unity calls this when the mouse button goes down over this object's collider. Only the
	/// branch whose name matches gameObject.name can run, and only while Clicked is false. That
	/// branch records the press, plays this object's AudioSource if the Sound pref is 1, and shows
	/// the pressed look. Nothing loads until OnMouseUpAsButton.
	/// </summary>
	void OnMouseDown()
	{
		if (gameObject.name == "btnHome" && !Clicked) {
			Clicked = true;
			// Sound must be exactly 1. A value of 0, a missing key or any other value keeps the
			// click silent.
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			
			// Home's pressed offset is right 0.1 and down 0.1: (-3, 4) becomes (-2.9, 3.9). The
			// two-argument Vector3 constructor sets z to 0, so the button's z is 0 from here on.
			btnHome.transform.position = new Vector3(btnHome.transform.position.x + 0.1f, btnHome.transform.position.y - 0.1f);
			// Color32(150,150,150,255) is about 59 percent brightness at full alpha. OnMouseExit
			// finds the pressed button by comparing against this same value, so the two must stay
			// identical.
			btnHome.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "btnCostume" && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			// Costume moves the other way on x: left 0.1 and down 0.1, undone by +0.1 and +0.1 on
			// release or exit.
			btnCostume.transform.position = new Vector3(btnCostume.transform.position.x - 0.1f, btnCostume.transform.position.y - 0.1f);
			btnCostume.renderer.material.color = new Color32(150,150,150,255);
		}
		
		// Level 1 has no Lock test, so it is always selectable.
		if(gameObject.name == "lvl1" && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			// Level buttons move only vertically: y drops by 0.1, so (1.5, 2.0) becomes (1.5,
			// 1.9).
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y - 0.1f);
			lvl1.renderer.material.color = new Color32(150,150,150,255);
			// The stars take the same grey so the whole tile darkens together; this includes stars
			// whose renderers Start disabled, though those stay hidden.
			Star1A.renderer.material.color = new Color32(150,150,150,255);
			Star1B.renderer.material.color = new Color32(150,150,150,255);
			Star1C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		// With Lock2 not equal to 1 the press is ignored entirely: no sound plays, nothing moves
		// and Clicked stays false. The matching release branch then does nothing either.
		if(gameObject.name == "lvl2" && PlayerPrefs.GetInt ("Lock2") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y - 0.1f);
			lvl2.renderer.material.color = new Color32(150,150,150,255);
			Star2A.renderer.material.color = new Color32(150,150,150,255);
			Star2B.renderer.material.color = new Color32(150,150,150,255);
			Star2C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl3" && PlayerPrefs.GetInt ("Lock3") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y - 0.1f);
			lvl3.renderer.material.color = new Color32(150,150,150,255);
			Star3A.renderer.material.color = new Color32(150,150,150,255);
			Star3B.renderer.material.color = new Color32(150,150,150,255);
			Star3C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		// Same gate for level 4: only the value 1, the one Lock4() writes, counts as unlocked.
		if(gameObject.name == "lvl4" && PlayerPrefs.GetInt ("Lock4") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y - 0.1f);
			lvl4.renderer.material.color = new Color32(150,150,150,255);
			Star4A.renderer.material.color = new Color32(150,150,150,255);
			Star4B.renderer.material.color = new Color32(150,150,150,255);
			Star4C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl5" && PlayerPrefs.GetInt ("Lock5") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y - 0.1f);
			lvl5.renderer.material.color = new Color32(150,150,150,255);
			Star5A.renderer.material.color = new Color32(150,150,150,255);
			Star5B.renderer.material.color = new Color32(150,150,150,255);
			Star5C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl6" && PlayerPrefs.GetInt ("Lock6") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y - 0.1f);
			lvl6.renderer.material.color = new Color32(150,150,150,255);
			Star6A.renderer.material.color = new Color32(150,150,150,255);
			Star6B.renderer.material.color = new Color32(150,150,150,255);
			Star6C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl7" && PlayerPrefs.GetInt ("Lock7") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y - 0.1f);
			lvl7.renderer.material.color = new Color32(150,150,150,255);
			Star7A.renderer.material.color = new Color32(150,150,150,255);
			Star7B.renderer.material.color = new Color32(150,150,150,255);
			Star7C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl8" && PlayerPrefs.GetInt ("Lock8") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y - 0.1f);
			lvl8.renderer.material.color = new Color32(150,150,150,255);
			Star8A.renderer.material.color = new Color32(150,150,150,255);
			Star8B.renderer.material.color = new Color32(150,150,150,255);
			Star8C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl9" && PlayerPrefs.GetInt ("Lock9") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y - 0.1f);
			lvl9.renderer.material.color = new Color32(150,150,150,255);
			Star9A.renderer.material.color = new Color32(150,150,150,255);
			Star9B.renderer.material.color = new Color32(150,150,150,255);
			Star9C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		// Level 10 is pressable once Lock10 is 1, which Start schedules after Stars9 reaches at
		// least 1.
		if(gameObject.name == "lvl10" && PlayerPrefs.GetInt ("Lock10") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y - 0.1f);
			lvl10.renderer.material.color = new Color32(150,150,150,255);
			Star10A.renderer.material.color = new Color32(150,150,150,255);
			Star10B.renderer.material.color = new Color32(150,150,150,255);
			Star10C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl11" && PlayerPrefs.GetInt ("Lock11") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y - 0.1f);
			lvl11.renderer.material.color = new Color32(150,150,150,255);
			Star11A.renderer.material.color = new Color32(150,150,150,255);
			Star11B.renderer.material.color = new Color32(150,150,150,255);
			Star11C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl12" && PlayerPrefs.GetInt ("Lock12") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y - 0.1f);
			lvl12.renderer.material.color = new Color32(150,150,150,255);
			Star12A.renderer.material.color = new Color32(150,150,150,255);
			Star12B.renderer.material.color = new Color32(150,150,150,255);
			Star12C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl13" && PlayerPrefs.GetInt ("Lock13") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y - 0.1f);
			lvl13.renderer.material.color = new Color32(150,150,150,255);
			Star13A.renderer.material.color = new Color32(150,150,150,255);
			Star13B.renderer.material.color = new Color32(150,150,150,255);
			Star13C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		if(gameObject.name == "lvl14" && PlayerPrefs.GetInt ("Lock14") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y - 0.1f);
			lvl14.renderer.material.color = new Color32(150,150,150,255);
			Star14A.renderer.material.color = new Color32(150,150,150,255);
			Star14B.renderer.material.color = new Color32(150,150,150,255);
			Star14C.renderer.material.color = new Color32(150,150,150,255);
		}
		
		// Last level branch; Lock15 follows from a star on level 14.
		if(gameObject.name == "lvl15" && PlayerPrefs.GetInt ("Lock15") == 1 && !Clicked)
		{
			Clicked = true;
			if(PlayerPrefs.GetInt ("Sound") == 1)
			{
				audio.Play ();
			}
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y - 0.1f);
			lvl15.renderer.material.color = new Color32(150,150,150,255);
			Star15A.renderer.material.color = new Color32(150,150,150,255);
			Star15B.renderer.material.color = new Color32(150,150,150,255);
			Star15C.renderer.material.color = new Color32(150,150,150,255);
		}
	}
	
	/// <summary>
	/// Unity calls this when the button is released over the same collider it was pressed on;
	/// releasing elsewhere leaves the press to OnMouseExit. A matching branch undoes the press
	/// offset and tint and starts the fade-out and load-out animations. It then schedules the scene
	/// method by name, giving those animations 0.25 seconds before the scene changes.
	/// </summary>
	void OnMouseUpAsButton()
	{
		// Requires Clicked from a matching press. Clearing it first means a second release cannot
		// schedule Home twice.
		if (gameObject.name == "btnHome" && Clicked) {
			Clicked = false;
			btnHome.renderer.material.color = new Color32(255,255,255,255);
			// Exact reverse of the press offset: (-2.9, 3.9) returns to (-3, 4), again with z 0.
			btnHome.transform.position = new Vector3(btnHome.transform.position.x - 0.1f, btnHome.transform.position.y + 0.1f);
			// Play jumps straight to FadeOUT and LoadOUT on the same frame as the Invoke below, so
			// the scene loads 0.25 seconds into them.
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			// Home loads build index 1. The string must match the method name because Invoke
			// resolves it at run time.
			Invoke("Home", 0.25f);
		}
		
		if(gameObject.name == "btnCostume" && Clicked)
		{
			Clicked = false;
			btnCostume.renderer.material.color = new Color32(255,255,255,255);
			// Reverses costume's press offset: x +0.1 and y +0.1.
			btnCostume.transform.position = new Vector3(btnCostume.transform.position.x + 0.1f, btnCostume.transform.position.y + 0.1f);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Costume", 0.25f);
		}
		
		if(gameObject.name == "lvl1" && Clicked)
		{
			Clicked = false;
			// Restores y: 1.9 goes back to 2.0.
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
			lvl1.renderer.material.color = new Color32(255,255,255,255);
			Star1A.renderer.material.color = new Color32(255,255,255,255);
			Star1B.renderer.material.color = new Color32(255,255,255,255);
			Star1C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			// Level1 chooses between two scenes depending on tutorial progress.
			Invoke("Level1", 0.25f);
		}
		
		// The Lock2 test mirrors the press branch. Together with Clicked it means only a press
		// accepted there can lead to loading scene 6.
		if(gameObject.name == "lvl2" && PlayerPrefs.GetInt ("Lock2") == 1 && Clicked)
		{
			Clicked = false;
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
			lvl2.renderer.material.color = new Color32(255,255,255,255);
			Star2A.renderer.material.color = new Color32(255,255,255,255);
			Star2B.renderer.material.color = new Color32(255,255,255,255);
			Star2C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			
			Invoke ("Level2", 0.25f);
		}
		
		if(gameObject.name == "lvl3" && PlayerPrefs.GetInt ("Lock3") == 1 && Clicked)
		{
			Clicked = false;
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
			lvl3.renderer.material.color = new Color32(255,255,255,255);
			Star3A.renderer.material.color = new Color32(255,255,255,255);
			Star3B.renderer.material.color = new Color32(255,255,255,255);
			Star3C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level3", 0.25f);
		}
		
		// Level 4 release leads to build index 8 through Level4.
		if(gameObject.name == "lvl4" && PlayerPrefs.GetInt ("Lock4") == 1 && Clicked)
		{
			Clicked = false;
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
			lvl4.renderer.material.color = new Color32(255,255,255,255);
			Star4A.renderer.material.color = new Color32(255,255,255,255);
			Star4B.renderer.material.color = new Color32(255,255,255,255);
			Star4C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level4", 0.25f);
		}
		
		if(gameObject.name == "lvl5" && PlayerPrefs.GetInt ("Lock5") == 1 && Clicked)
		{
			Clicked = false;
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
			lvl5.renderer.material.color = new Color32(255,255,255,255);
			Star5A.renderer.material.color = new Color32(255,255,255,255);
			Star5B.renderer.material.color = new Color32(255,255,255,255);
			Star5C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level5", 0.25f);
		}
		
		if(gameObject.name == "lvl6" && PlayerPrefs.GetInt ("Lock6") == 1 && Clicked)
		{
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
			lvl6.renderer.material.color = new Color32(255,255,255,255);
			Star6A.renderer.material.color = new Color32(255,255,255,255);
			Star6B.renderer.material.color = new Color32(255,255,255,255);
			Star6C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			// Level6 loads build index 10 once the delay elapses.
			Invoke("Level6", 0.25f);
		}
		
		if(gameObject.name == "lvl7" && PlayerPrefs.GetInt ("Lock7") == 1 && Clicked)
		{
			Clicked = false;
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
			lvl7.renderer.material.color = new Color32(255,255,255,255);
			Star7A.renderer.material.color = new Color32(255,255,255,255);
			Star7B.renderer.material.color = new Color32(255,255,255,255);
			Star7C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level7", 0.25f);
		}
		
		if(gameObject.name == "lvl8" && PlayerPrefs.GetInt ("Lock8") == 1 && Clicked)
		{
			Clicked = false;
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
			lvl8.renderer.material.color = new Color32(255,255,255,255);
			Star8A.renderer.material.color = new Color32(255,255,255,255);
			Star8B.renderer.material.color = new Color32(255,255,255,255);
			Star8C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level8", 0.25f);
		}
		
		if(gameObject.name == "lvl9" && PlayerPrefs.GetInt ("Lock9") == 1 && Clicked)
		{
			Clicked = false;
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
			lvl9.renderer.material.color = new Color32(255,255,255,255);
			Star9A.renderer.material.color = new Color32(255,255,255,255);
			Star9B.renderer.material.color = new Color32(255,255,255,255);
			Star9C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level9", 0.25f);
		}
		
		if(gameObject.name == "lvl10" && PlayerPrefs.GetInt ("Lock10") == 1 && Clicked)
		{
			Clicked = false;
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
			lvl10.renderer.material.color = new Color32(255,255,255,255);
			Star10A.renderer.material.color = new Color32(255,255,255,255);
			Star10B.renderer.material.color = new Color32(255,255,255,255);
			Star10C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level10", 0.25f);
		}
		
		// Level 11 release leads to build index 15.
		if(gameObject.name == "lvl11" && PlayerPrefs.GetInt ("Lock11") == 1 && Clicked)
		{
			Clicked = false;
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
			lvl11.renderer.material.color = new Color32(255,255,255,255);
			Star11A.renderer.material.color = new Color32(255,255,255,255);
			Star11B.renderer.material.color = new Color32(255,255,255,255);
			Star11C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level11", 0.25f);
		}
		
		if(gameObject.name == "lvl12" && PlayerPrefs.GetInt ("Lock12") == 1 && Clicked)
		{
			Clicked = false;
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
			lvl12.renderer.material.color = new Color32(255,255,255,255);
			Star12A.renderer.material.color = new Color32(255,255,255,255);
			Star12B.renderer.material.color = new Color32(255,255,255,255);
			Star12C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level12", 0.25f);
		}
		
		if(gameObject.name == "lvl13" && PlayerPrefs.GetInt ("Lock13") == 1 && Clicked)
		{
			Clicked = false;
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
			lvl13.renderer.material.color = new Color32(255,255,255,255);
			Star13A.renderer.material.color = new Color32(255,255,255,255);
			Star13B.renderer.material.color = new Color32(255,255,255,255);
			Star13C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level13", 0.25f);
		}

		if(gameObject.name == "lvl14" && PlayerPrefs.GetInt ("Lock14") == 1 && Clicked)
		{
			Clicked = false;
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
			lvl14.renderer.material.color = new Color32(255,255,255,255);
			Star14A.renderer.material.color = new Color32(255,255,255,255);
			Star14B.renderer.material.color = new Color32(255,255,255,255);
			Star14C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level14", 0.25f);
		}

		if(gameObject.name == "lvl15" && PlayerPrefs.GetInt ("Lock15") == 1 && Clicked)
		{
			Clicked = false;
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
			lvl15.renderer.material.color = new Color32(255,255,255,255);
			Star15A.renderer.material.color = new Color32(255,255,255,255);
			Star15B.renderer.material.color = new Color32(255,255,255,255);
			Star15C.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke("Level15", 0.25f);
		}
	}
	
	/// <summary>
	/// Unity calls this when the pointer leaves this object's collider, including while the button
	/// is held. Unlike the other handlers it ignores gameObject.name and scans every button for the
	/// pressed grey. The first grey one found while Clicked is true is restored. That branch clears
	/// Clicked, so no later branch in the same call can run.
	/// </summary>
	void OnMouseExit()
	{
		// The Color32 converts to the material's Color for this comparison. Home is tested first,
		// so the order here decides which button is restored if more than one is grey.
		if(btnHome.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			btnHome.renderer.material.color = new Color32(255,255,255,255);
			// Reverses home's press offset as the release does, but with no sound, fade or scene
			// load.
			btnHome.transform.position = new Vector3(btnHome.transform.position.x - 0.1f, btnHome.transform.position.y + 0.1f);
		}
		
		if(btnCostume.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			btnCostume.renderer.material.color = new Color32(255,255,255,255);
			// Undoes costume's (-0.1, -0.1) press offset.
			btnCostume.transform.position = new Vector3(btnCostume.transform.position.x + 0.1f, btnCostume.transform.position.y + 0.1f);
		}
		
		// No Lock test is needed here: in this class a level button turns grey only through an
		// accepted press, which already passed it.
		if(lvl1.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
			lvl1.renderer.material.color = new Color32(255,255,255,255);
			Star1A.renderer.material.color = new Color32(255,255,255,255);
			Star1B.renderer.material.color = new Color32(255,255,255,255);
			Star1C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl2.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
			lvl2.renderer.material.color = new Color32(255,255,255,255);
			Star2A.renderer.material.color = new Color32(255,255,255,255);
			Star2B.renderer.material.color = new Color32(255,255,255,255);
			Star2C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl3.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
			lvl3.renderer.material.color = new Color32(255,255,255,255);
			Star3A.renderer.material.color = new Color32(255,255,255,255);
			Star3B.renderer.material.color = new Color32(255,255,255,255);
			Star3C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		// Restores level 4 by moving it up 0.1 and whitening its three stars.
		if(lvl4.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
			lvl4.renderer.material.color = new Color32(255,255,255,255);
			Star4A.renderer.material.color = new Color32(255,255,255,255);
			Star4B.renderer.material.color = new Color32(255,255,255,255);
			Star4C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl5.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
			lvl5.renderer.material.color = new Color32(255,255,255,255);
			Star5A.renderer.material.color = new Color32(255,255,255,255);
			Star5B.renderer.material.color = new Color32(255,255,255,255);
			Star5C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl6.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
			lvl6.renderer.material.color = new Color32(255,255,255,255);
			Star6A.renderer.material.color = new Color32(255,255,255,255);
			Star6B.renderer.material.color = new Color32(255,255,255,255);
			Star6C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl7.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
			lvl7.renderer.material.color = new Color32(255,255,255,255);
			Star7A.renderer.material.color = new Color32(255,255,255,255);
			Star7B.renderer.material.color = new Color32(255,255,255,255);
			Star7C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl8.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
			lvl8.renderer.material.color = new Color32(255,255,255,255);
			Star8A.renderer.material.color = new Color32(255,255,255,255);
			Star8B.renderer.material.color = new Color32(255,255,255,255);
			Star8C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl9.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
			lvl9.renderer.material.color = new Color32(255,255,255,255);
			Star9A.renderer.material.color = new Color32(255,255,255,255);
			Star9B.renderer.material.color = new Color32(255,255,255,255);
			Star9C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl10.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
			lvl10.renderer.material.color = new Color32(255,255,255,255);
			Star10A.renderer.material.color = new Color32(255,255,255,255);
			Star10B.renderer.material.color = new Color32(255,255,255,255);
			Star10C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl11.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
			lvl11.renderer.material.color = new Color32(255,255,255,255);
			Star11A.renderer.material.color = new Color32(255,255,255,255);
			Star11B.renderer.material.color = new Color32(255,255,255,255);
			Star11C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl12.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
			lvl12.renderer.material.color = new Color32(255,255,255,255);
			Star12A.renderer.material.color = new Color32(255,255,255,255);
			Star12B.renderer.material.color = new Color32(255,255,255,255);
			Star12C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl13.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
			lvl13.renderer.material.color = new Color32(255,255,255,255);
			Star13A.renderer.material.color = new Color32(255,255,255,255);
			Star13B.renderer.material.color = new Color32(255,255,255,255);
			Star13C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		if(lvl14.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
			lvl14.renderer.material.color = new Color32(255,255,255,255);
			Star14A.renderer.material.color = new Color32(255,255,255,255);
			Star14B.renderer.material.color = new Color32(255,255,255,255);
			Star14C.renderer.material.color = new Color32(255,255,255,255);
		}
		
		// Last branch of the scan, reached only if no earlier button matched while Clicked was
		// set.
		if(lvl15.renderer.material.color == new Color32(150,150,150,255) && Clicked)
		{
			Clicked = false;
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
			lvl15.renderer.material.color = new Color32(255,255,255,255);
			Star15A.renderer.material.color = new Color32(255,255,255,255);
			Star15B.renderer.material.color = new Color32(255,255,255,255);
			Star15C.renderer.material.color = new Color32(255,255,255,255);
		}
	}
	
	/// <summary>
	/// Invoked by name from Start two seconds after the scene opens. It stores 1, the only value
	/// the click handlers accept as unlocked. Nothing in this class sets it back to 0.
	/// </summary>
	void Lock2()
	{
		PlayerPrefs.SetInt("Lock2", 1);
	}
	
	/// <summary>
	/// Scheduled by the Stars2 test in Start; Lock4 through Lock15 follow the same one-level-ahead
	/// pairing.
	/// </summary>
	void Lock3()
	{
		PlayerPrefs.SetInt("Lock3", 1);
	}
	
	void Lock4()
	{
		PlayerPrefs.SetInt("Lock4", 1);
	}
	
	void Lock5()
	{
		PlayerPrefs.SetInt("Lock5", 1);
	}
	
	void Lock6()
	{
		PlayerPrefs.SetInt("Lock6", 1);
	}
	
	void Lock7()
	{
		PlayerPrefs.SetInt("Lock7", 1);
	}
	
	void Lock8()
	{
		PlayerPrefs.SetInt("Lock8", 1);
	}
	
	void Lock9()
	{
		PlayerPrefs.SetInt("Lock9", 1);
	}
	
	void Lock10()
	{
		PlayerPrefs.SetInt("Lock10", 1);
	}
	
	void Lock11()
	{
		PlayerPrefs.SetInt("Lock11", 1);
	}
	
	void Lock12()
	{
		PlayerPrefs.SetInt("Lock12", 1);
	}
	
	void Lock13()
	{
		PlayerPrefs.SetInt("Lock13", 1);
	}
	
	void Lock14()
	{
		PlayerPrefs.SetInt("Lock14", 1);
	}
	
	void Lock15()
	{
		PlayerPrefs.SetInt("Lock15", 1);
	}
	
	/// <summary>
	/// Scheduled from Stars15; in this class only Update reads it, feeding animLock16.
	/// </summary>
	void Lock16()
	{
		PlayerPrefs.SetInt("Lock16", 1);
	}
	
	/// <summary>
	/// Loads build index 1 when invoked after the home release. Indices refer to the scene order in
	/// the build settings, so reordering scenes there changes the target.
	/// </summary>
	void Home()
	{
		Application.LoadLevel (1);
	}
	
	/// <summary>
	/// Loads build index 3 after the costume release.
	/// </summary>
	void Costume()
	{
		Application.LoadLevel (3);
	}
	
	/// <summary>
	/// Clears MenuMusic before loading, while Level2 to Level15 load first and clear it after. In
	/// every case it is 0 by the time the method returns.
	/// </summary>
	void Level1()
	{
		PlayerPrefs.SetInt ("MenuMusic", 0);
		// TutorialComplete must be exactly 1 to go straight to index 5. A value of 0, a missing
		// key or any other value loads index 65 instead.
		if (PlayerPrefs.GetInt ("TutorialComplete") == 1) {
			Application.LoadLevel (5);
		} else {
			Application.LoadLevel (65);
		}
	}
	
	/// <summary>
	/// Levels 2 to 15 map to build index level number plus 4: Level2 loads 6 and Level9 loads 13.
	/// </summary>
	void Level2()
	{
		Application.LoadLevel (6);
		// Runs after LoadLevel returns, still within this call.
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level3()
	{
		Application.LoadLevel (7);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level4()
	{
		Application.LoadLevel (8);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level5()
	{
		Application.LoadLevel (9);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level6()
	{
		Application.LoadLevel (10);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level7()
	{
		Application.LoadLevel (11);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level8()
	{
		Application.LoadLevel (12);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level9()
	{
		Application.LoadLevel (13);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level10()
	{
		Application.LoadLevel (14);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level11()
	{
		Application.LoadLevel (15);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level12()
	{
		Application.LoadLevel (16);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level13()
	{
		Application.LoadLevel (17);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level14()
	{
		Application.LoadLevel (18);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	/// <summary>
	/// Loads index 19, the highest level scene in the 2 to 15 range; only Level1's tutorial
	/// fallback, 65, is higher.
	/// </summary>
	void Level15()
	{
		Application.LoadLevel (19);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
}
