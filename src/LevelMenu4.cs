/*
 * Drives a fifteen-slot level-select page whose slots stand for saved keys 46 to 60: slot i (lvl i
 * and Star iA/B/C) reads "Stars(45+i)" and "Lock(45+i)" from PlayerPrefs. Start shows each slot's
 * earned stars. Where a slot has stars but the next key's lock is still 0, Start schedules a
 * method that writes that lock as 1 two seconds later. Update copies the star and lock keys into
 * the lock animators every frame, so that write reaches the animators on the next frame. A press
 * on the object whose name matches an unlocked slot sets Clicked and greys and lowers the slot.
 * Releasing over it restores the slot, starts the fade and load animations, and loads the slot's
 * scene 0.25 seconds later; leaving the object instead cancels the press.
 */
using UnityEngine;

/// <summary>
/// Unity calls Start, Update and the OnMouse handlers by name. The OnMouse ones fire only for a
/// collider on this same object, and each handler compares gameObject.name with "lvl46" to "lvl60"
/// to know which slot it is.
/// </summary>
public class LevelMenu4 : MonoBehaviour
{

	/// <summary>
	/// Slot buttons: lvl i stands for key 45+i, so lvl1 goes with "Stars46"/"Lock46" and lvl15 with
	/// "Stars60"/"Lock60". The mouse handlers move and tint only the lvl object that matches the
	/// pressed name.
	/// </summary>
	public GameObject lvl1, lvl2, lvl3, lvl4, lvl5, lvl6, lvl7, lvl8, lvl9, lvl10, lvl11, lvl12, lvl13, lvl14, lvl15;
	/// <summary>
	/// Fourteen animators. animLock n receives the integer parameters "Stars(n+29)" and
	/// "Lock(n+30)", so animLock17 gets Stars46 and Lock47, and animLock30 gets Stars59 and Lock60.
	/// Each controller needs parameters spelled exactly like that, because SetInteger finds them by
	/// string.
	/// </summary>
	public Animator animLock17, animLock18, animLock19, animLock20, animLock21, animLock22, animLock23, animLock24, animLock25, animLock26, animLock27, animLock28, animLock29, animLock30;
	/// <summary>
	/// Three star sprites per slot: A shows from one star, B from two and C only at three. Start
	/// switches their renderers once, and the mouse handlers give them the same tint as their slot
	/// button while it is pressed.
	/// </summary>
	public GameObject Star1A, Star1B, Star1C, Star2A, Star2B, Star2C, Star3A, Star3B, Star3C, Star4A, Star4B, Star4C, Star5A, Star5B, Star5C,
		Star6A, Star6B, Star6C, Star7A, Star7B, Star7C, Star8A, Star8B, Star8C, Star9A, Star9B, Star9C, Star10A, Star10B, Star10C, 
			Star11A, Star11B, Star11C, Star12A, Star12B, Star12C, Star13A, Star13B, Star13C, Star14A, Star14B, Star14C, Star15A, Star15B, Star15C;
	/// <summary>
	/// animFadeOUT and animLoadOUT play the "FadeOUT" and "LoadOUT" states when a level is chosen,
	/// so their controllers need states with those names.
	/// </summary>
	public Animator animFadeIN, animFadeOUT, animLoadIN, animLoadOUT;
	/// <summary>
	/// True from an accepted press until its release or exit. OnMouseDown acts only while it is
	/// false, and OnMouseUpAsButton and OnMouseExit act only while it is true. After an exit has
	/// cleared it, a later release therefore loads nothing.
	/// </summary>
	public bool Clicked;
	
	
	/// <summary>
	/// Runs every frame and re-reads PlayerPrefs, so the animators also see keys written after
	/// Start, such as the delayed Lock writes. Each animator gets its own key's star count and the
	/// next key's lock flag. A key that was never saved reads as 0.
	/// </summary>
	void Update()
	{
		// Example: once Lock2 has stored "Lock47" = 1, the next Update passes Lock47 = 1 to
		// animLock17 together with the count saved under "Stars46".
		animLock17.SetInteger("Stars46", PlayerPrefs.GetInt("Stars46"));
		animLock17.SetInteger("Lock47", PlayerPrefs.GetInt("Lock47"));
		animLock18.SetInteger("Stars47", PlayerPrefs.GetInt("Stars47"));
		animLock18.SetInteger("Lock48", PlayerPrefs.GetInt("Lock48"));
		animLock19.SetInteger("Stars48", PlayerPrefs.GetInt("Stars48"));
		animLock19.SetInteger("Lock49", PlayerPrefs.GetInt("Lock49"));
		animLock20.SetInteger("Stars49", PlayerPrefs.GetInt("Stars49"));
		animLock20.SetInteger("Lock50", PlayerPrefs.GetInt("Lock50"));
		animLock21.SetInteger("Stars50", PlayerPrefs.GetInt("Stars50"));
		animLock21.SetInteger("Lock51", PlayerPrefs.GetInt("Lock51"));
		animLock22.SetInteger("Stars51", PlayerPrefs.GetInt("Stars51"));
		animLock22.SetInteger("Lock52", PlayerPrefs.GetInt("Lock52"));
		// animLock23 follows the same offset: it gets Stars52, slot 7's count, and Lock53, the key
		// that Lock8 opens.
		animLock23.SetInteger("Stars52", PlayerPrefs.GetInt("Stars52"));
		animLock23.SetInteger("Lock53", PlayerPrefs.GetInt("Lock53"));
		animLock24.SetInteger("Stars53", PlayerPrefs.GetInt("Stars53"));
		animLock24.SetInteger("Lock54", PlayerPrefs.GetInt("Lock54"));
		animLock25.SetInteger("Stars54", PlayerPrefs.GetInt("Stars54"));
		animLock25.SetInteger("Lock55", PlayerPrefs.GetInt("Lock55"));
		animLock26.SetInteger("Stars55", PlayerPrefs.GetInt("Stars55"));
		animLock26.SetInteger("Lock56", PlayerPrefs.GetInt("Lock56"));
		animLock27.SetInteger("Stars56", PlayerPrefs.GetInt("Stars56"));
		animLock27.SetInteger("Lock57", PlayerPrefs.GetInt("Lock57"));
		animLock28.SetInteger("Stars57", PlayerPrefs.GetInt("Stars57"));
		animLock28.SetInteger("Lock58", PlayerPrefs.GetInt("Lock58"));
		animLock29.SetInteger("Stars58", PlayerPrefs.GetInt("Stars58"));
		animLock29.SetInteger("Lock59", PlayerPrefs.GetInt("Lock59"));
		// animLock30 ends the chain with Stars59 and Lock60. "Stars60" reaches no animator and is
		// read only for slot 15's sprites in Start.
		animLock30.SetInteger("Stars59", PlayerPrefs.GetInt("Stars59"));
		animLock30.SetInteger("Lock60", PlayerPrefs.GetInt("Lock60"));
	}


	/// <summary>
	/// Runs once. Each of the first fourteen blocks does two separate things for slot i: it may
	/// schedule the unlock of key 46+i, and it picks which of the slot's three stars render. Star
	/// renderers are set only here, so counts saved later show only after Start runs again.
	/// </summary>
	void Start()
	{
		// Unlock rule: key 46 has at least one star and "Lock47" is still 0. Invoke calls Lock2 by
		// name after 2 seconds, and Lock2 writes "Lock47" = 1. Until then Update keeps passing
		// Lock47 = 0 to animLock17. Renaming Lock2 without changing this string breaks the call.
		if (PlayerPrefs.GetInt ("Stars46") > 0 && PlayerPrefs.GetInt("Lock47") == 0) {		Invoke ("Lock2", 2.0f);		}
		// Star counts map as follows: 3 shows A, B and C; 2 shows A and B; 1 shows A. Any other
		// value hides all three, including the 0 of an unset key, a negative number or anything
		// above 3. Example: Stars46 = 2 shows Star1A and Star1B and hides Star1C.
		if (PlayerPrefs.GetInt ("Stars46") == 3) {
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = true;
			Star1C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars46") == 2) {
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = true;
			Star1C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars46") == 1) {
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		} else {
			Star1A.renderer.enabled = false;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		}


		// Same rule one slot on: Stars47 > 0 with "Lock48" still 0 schedules Lock3, which sets
		// Lock48. If Lock48 is already 1, nothing is scheduled, so later visits do not write it
		// again.
		if (PlayerPrefs.GetInt ("Stars47") > 0 && PlayerPrefs.GetInt("Lock48") == 0) {		Invoke ("Lock3", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars47") == 3) {
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = true;
			Star2C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars47") == 2) {
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = true;
			Star2C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars47") == 1) {
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		} else {
			Star2A.renderer.enabled = false;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		}


		// Stars48 > 0 schedules Lock4, which opens key 49. That is slot 4's key, whose button is
		// lvl4.
		if (PlayerPrefs.GetInt ("Stars48") > 0 && PlayerPrefs.GetInt("Lock49") == 0) {		Invoke ("Lock4", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars48") == 3) {
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = true;
			Star3C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars48") == 2) {
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = true;
			Star3C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars48") == 1) {
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		} else {
			Star3A.renderer.enabled = false;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		}


		// Stars49 → Lock5 → key 50. Each check reads only the previous key's star count, never its
		// lock, so a slot opens as soon as the one before it has any stars.
		if (PlayerPrefs.GetInt ("Stars49") > 0 && PlayerPrefs.GetInt("Lock50") == 0) {		Invoke ("Lock5", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars49") == 3) {
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = true;
			Star4C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars49") == 2) {
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = true;
			Star4C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars49") == 1) {
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		} else {
			Star4A.renderer.enabled = false;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		}


		// Stars50 → Lock6 → key 51. All scheduled calls share the same 2-second delay, so several
		// unlocks due on one visit all land together.
		if (PlayerPrefs.GetInt ("Stars50") > 0 && PlayerPrefs.GetInt("Lock51") == 0) {		Invoke ("Lock6", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars50") == 3) {
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = true;
			Star5C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars50") == 2) {
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = true;
			Star5C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars50") == 1) {
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		} else {
			Star5A.renderer.enabled = false;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		}


		// Stars51 → Lock7 → key 52. The star display just below always runs, whether or not an
		// unlock was scheduled.
		if (PlayerPrefs.GetInt ("Stars51") > 0 && PlayerPrefs.GetInt("Lock52") == 0) {		Invoke ("Lock7", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars51") == 3) {
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = true;
			Star6C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars51") == 2) {
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = true;
			Star6C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars51") == 1) {
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		} else {
			Star6A.renderer.enabled = false;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		}


		// Stars52 → Lock8 → key 53. A key of 53 corresponds to button lvl8 and stars Star8A–C.
		if (PlayerPrefs.GetInt ("Stars52") > 0 && PlayerPrefs.GetInt("Lock53") == 0) {		Invoke ("Lock8", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars52") == 3) {
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = true;
			Star7C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars52") == 2) {
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = true;
			Star7C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars52") == 1) {
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		} else {
			Star7A.renderer.enabled = false;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		}


		// Stars53 → Lock9 → key 54. The Invoke name is always key − 45, so Lock9 opens key 54.
		if (PlayerPrefs.GetInt ("Stars53") > 0 && PlayerPrefs.GetInt("Lock54") == 0) {		Invoke ("Lock9", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars53") == 3) {
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = true;
			Star8C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars53") == 2) {
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = true;
			Star8C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars53") == 1) {
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		} else {
			Star8A.renderer.enabled = false;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		}


		// Stars54 → Lock10 → key 55. Past this point the method numbers are two digits, but the
		// +45 offset to the key stays the same.
		if (PlayerPrefs.GetInt ("Stars54") > 0 && PlayerPrefs.GetInt("Lock55") == 0) {		Invoke ("Lock10", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars54") == 3) {
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = true;
			Star9C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars54") == 2) {
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = true;
			Star9C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars54") == 1) {
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		} else {
			Star9A.renderer.enabled = false;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		}


		// Stars55 → Lock11 → key 56, the key checked when lvl56 is pressed.
		if (PlayerPrefs.GetInt ("Stars55") > 0 && PlayerPrefs.GetInt("Lock56") == 0) {		Invoke ("Lock11", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars55") == 3) {
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = true;
			Star10C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars55") == 2) {
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = true;
			Star10C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars55") == 1) {
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		} else {
			Star10A.renderer.enabled = false;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		}


		// Stars56 → Lock12 → key 57.
		if (PlayerPrefs.GetInt ("Stars56") > 0 && PlayerPrefs.GetInt("Lock57") == 0) {		Invoke ("Lock12", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars56") == 3) {
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = true;
			Star11C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars56") == 2) {
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = true;
			Star11C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars56") == 1) {
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		} else {
			Star11A.renderer.enabled = false;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		}


		// Stars57 → Lock13 → key 58.
		if (PlayerPrefs.GetInt ("Stars57") > 0 && PlayerPrefs.GetInt("Lock58") == 0) {		Invoke ("Lock13", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars57") == 3) {
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = true;
			Star12C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars57") == 2) {
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = true;
			Star12C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars57") == 1) {
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		} else {
			Star12A.renderer.enabled = false;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		}


		// Stars58 → Lock14 → key 59.
		if (PlayerPrefs.GetInt ("Stars58") > 0 && PlayerPrefs.GetInt("Lock59") == 0) {		Invoke ("Lock14", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars58") == 3) {
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = true;
			Star13C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars58") == 2) {
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = true;
			Star13C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars58") == 1) {
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		} else {
			Star13A.renderer.enabled = false;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		}


		// Last unlock check: Stars59 opens key 60 through Lock15. No check follows for slot 15.
		if (PlayerPrefs.GetInt ("Stars59") > 0 && PlayerPrefs.GetInt("Lock60") == 0) {		Invoke ("Lock15", 2.0f);		}
		if (PlayerPrefs.GetInt ("Stars59") == 3) {
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = true;
			Star14C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars59") == 2) {
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = true;
			Star14C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars59") == 1) {
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		} else {
			Star14A.renderer.enabled = false;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		}


		// Slot 15 only sets its stars from "Stars60" and schedules nothing.
		if (PlayerPrefs.GetInt ("Stars60") == 3) {
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = true;
			Star15C.renderer.enabled = true;
		} else if (PlayerPrefs.GetInt ("Stars60") == 2) {
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = true;
			Star15C.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("Stars60") == 1) {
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
	/// Called when a press starts over this object's collider. A branch runs only if its name
	/// matches gameObject.name, that slot's lock key is exactly 1 and no press is pending. A locked
	/// slot (key 0 or unset) ignores the press entirely, with no sound and no tint.
	/// </summary>
	void OnMouseDown()
	{
		// Slot 1 tests "Lock46", which this class only reads. It must already be 1 for lvl46 to
		// respond.
		if (gameObject.name == "lvl46" && PlayerPrefs.GetInt("Lock46") == 1 && Clicked == false)
		{
			Clicked = true;
			// The click sound plays only when "Sound" is exactly 1, through the AudioSource on
			// this object.
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			// Lowers the button by 0.1 units; the release or exit handler raises it by the same
			// amount. The two-argument Vector3 constructor sets z to 0.
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y - 0.1f);
			// The grey 150,150,150 is also the marker that OnMouseExit compares against to find
			// the pressed slot, so the two values have to stay the same.
			lvl1.renderer.material.color = new Color32 (150,150,150,255);
			Star1A.renderer.material.color = new Color32 (150,150,150,255);
			Star1B.renderer.material.color = new Color32 (150,150,150,255);
			Star1C.renderer.material.color = new Color32 (150,150,150,255);
		}
		// Key 47 works the same way: lvl47 with Lock47 = 1 greys and lowers lvl2 and Star2A–C.
		if (gameObject.name == "lvl47" && PlayerPrefs.GetInt("Lock47") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y - 0.1f);
			lvl2.renderer.material.color = new Color32 (150,150,150,255);
			Star2A.renderer.material.color = new Color32 (150,150,150,255);
			Star2B.renderer.material.color = new Color32 (150,150,150,255);
			Star2C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl48" && PlayerPrefs.GetInt("Lock48") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y - 0.1f);
			lvl3.renderer.material.color = new Color32 (150,150,150,255);
			Star3A.renderer.material.color = new Color32 (150,150,150,255);
			Star3B.renderer.material.color = new Color32 (150,150,150,255);
			Star3C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl49" && PlayerPrefs.GetInt("Lock49") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y - 0.1f);
			lvl4.renderer.material.color = new Color32 (150,150,150,255);
			Star4A.renderer.material.color = new Color32 (150,150,150,255);
			Star4B.renderer.material.color = new Color32 (150,150,150,255);
			Star4C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl50" && PlayerPrefs.GetInt("Lock50") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y - 0.1f);
			lvl5.renderer.material.color = new Color32 (150,150,150,255);
			Star5A.renderer.material.color = new Color32 (150,150,150,255);
			Star5B.renderer.material.color = new Color32 (150,150,150,255);
			Star5C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl51" && PlayerPrefs.GetInt("Lock51") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y - 0.1f);
			lvl6.renderer.material.color = new Color32 (150,150,150,255);
			Star6A.renderer.material.color = new Color32 (150,150,150,255);
			Star6B.renderer.material.color = new Color32 (150,150,150,255);
			Star6C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl52" && PlayerPrefs.GetInt("Lock52") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y - 0.1f);
			lvl7.renderer.material.color = new Color32 (150,150,150,255);
			Star7A.renderer.material.color = new Color32 (150,150,150,255);
			Star7B.renderer.material.color = new Color32 (150,150,150,255);
			Star7C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl53" && PlayerPrefs.GetInt("Lock53") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y - 0.1f);
			lvl8.renderer.material.color = new Color32 (150,150,150,255);
			Star8A.renderer.material.color = new Color32 (150,150,150,255);
			Star8B.renderer.material.color = new Color32 (150,150,150,255);
			Star8C.renderer.material.color = new Color32 (150,150,150,255);
		}
		// Key 54 maps to lvl9 and Star9A–C. The button number is always key − 45.
		if (gameObject.name == "lvl54" && PlayerPrefs.GetInt("Lock54") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y - 0.1f);
			lvl9.renderer.material.color = new Color32 (150,150,150,255);
			Star9A.renderer.material.color = new Color32 (150,150,150,255);
			Star9B.renderer.material.color = new Color32 (150,150,150,255);
			Star9C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl55" && PlayerPrefs.GetInt("Lock55") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y - 0.1f);
			lvl10.renderer.material.color = new Color32 (150,150,150,255);
			Star10A.renderer.material.color = new Color32 (150,150,150,255);
			Star10B.renderer.material.color = new Color32 (150,150,150,255);
			Star10C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl56" && PlayerPrefs.GetInt("Lock56") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y - 0.1f);
			lvl11.renderer.material.color = new Color32 (150,150,150,255);
			Star11A.renderer.material.color = new Color32 (150,150,150,255);
			Star11B.renderer.material.color = new Color32 (150,150,150,255);
			Star11C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl57" && PlayerPrefs.GetInt("Lock57") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y - 0.1f);
			lvl12.renderer.material.color = new Color32 (150,150,150,255);
			Star12A.renderer.material.color = new Color32 (150,150,150,255);
			Star12B.renderer.material.color = new Color32 (150,150,150,255);
			Star12C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl58" && PlayerPrefs.GetInt("Lock58") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y - 0.1f);
			lvl13.renderer.material.color = new Color32 (150,150,150,255);
			Star13A.renderer.material.color = new Color32 (150,150,150,255);
			Star13B.renderer.material.color = new Color32 (150,150,150,255);
			Star13C.renderer.material.color = new Color32 (150,150,150,255);
		}
		if (gameObject.name == "lvl59" && PlayerPrefs.GetInt("Lock59") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y - 0.1f);
			lvl14.renderer.material.color = new Color32 (150,150,150,255);
			Star14A.renderer.material.color = new Color32 (150,150,150,255);
			Star14B.renderer.material.color = new Color32 (150,150,150,255);
			Star14C.renderer.material.color = new Color32 (150,150,150,255);
		}
		// Slot 15 needs "Lock60" = 1, which Lock15 writes two seconds into Start once Stars59 is
		// above 0.
		if (gameObject.name == "lvl60" && PlayerPrefs.GetInt("Lock60") == 1 && Clicked == false)
		{
			Clicked = true;
			if (PlayerPrefs.GetInt("Sound") == 1) 	{audio.Play (); }
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y - 0.1f);
			lvl15.renderer.material.color = new Color32 (150,150,150,255);
			Star15A.renderer.material.color = new Color32 (150,150,150,255);
			Star15B.renderer.material.color = new Color32 (150,150,150,255);
			Star15C.renderer.material.color = new Color32 (150,150,150,255);
		}


	}
	
	
	/// <summary>
	/// Called when a press is released over the same collider it began on. It acts only while
	/// Clicked is true, so a release after OnMouseExit has cleared the press does nothing. The
	/// matching branch undoes the OnMouseDown offset and tint, then starts the transition.
	/// </summary>
	void OnMouseUpAsButton()
	{
		if (gameObject.name == "lvl46" && PlayerPrefs.GetInt("Lock46") == 1 && Clicked == true)
		{
			// Clicked is cleared here, so a second release cannot apply the +0.1 again. The +0.1
			// exactly cancels the −0.1 from the press.
			Clicked = false;
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
			lvl1.renderer.material.color = new Color32 (255,255,255,255);
			Star1A.renderer.material.color = new Color32 (255,255,255,255);
			Star1B.renderer.material.color = new Color32 (255,255,255,255);
			Star1C.renderer.material.color = new Color32 (255,255,255,255);
			// Both animations start together. Level1 runs 0.25 seconds later, which is the time
			// they get before the scene changes.
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			// Level1 is looked up by name. For slot i, method Level i loads scene build index
			// 49+i, which is 50 here.
			Invoke ("Level1", 0.25f);
		}
		if (gameObject.name == "lvl47" && PlayerPrefs.GetInt("Lock47") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
			lvl2.renderer.material.color = new Color32 (255,255,255,255);
			Star2A.renderer.material.color = new Color32 (255,255,255,255);
			Star2B.renderer.material.color = new Color32 (255,255,255,255);
			Star2C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level2", 0.25f);
		}
		// The lock test is repeated on release, so a key that changed between press and release
		// still decides whether the level loads.
		if (gameObject.name == "lvl48" && PlayerPrefs.GetInt("Lock48") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
			lvl3.renderer.material.color = new Color32 (255,255,255,255);
			Star3A.renderer.material.color = new Color32 (255,255,255,255);
			Star3B.renderer.material.color = new Color32 (255,255,255,255);
			Star3C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level3", 0.25f);
		}
		if (gameObject.name == "lvl49" && PlayerPrefs.GetInt("Lock49") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
			lvl4.renderer.material.color = new Color32 (255,255,255,255);
			Star4A.renderer.material.color = new Color32 (255,255,255,255);
			Star4B.renderer.material.color = new Color32 (255,255,255,255);
			Star4C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level4", 0.25f);
		}
		if (gameObject.name == "lvl50" && PlayerPrefs.GetInt("Lock50") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
			lvl5.renderer.material.color = new Color32 (255,255,255,255);
			Star5A.renderer.material.color = new Color32 (255,255,255,255);
			Star5B.renderer.material.color = new Color32 (255,255,255,255);
			Star5C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level5", 0.25f);
		}
		if (gameObject.name == "lvl51" && PlayerPrefs.GetInt("Lock51") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
			lvl6.renderer.material.color = new Color32 (255,255,255,255);
			Star6A.renderer.material.color = new Color32 (255,255,255,255);
			Star6B.renderer.material.color = new Color32 (255,255,255,255);
			Star6C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level6", 0.25f);
		}
		if (gameObject.name == "lvl52" && PlayerPrefs.GetInt("Lock52") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
			lvl7.renderer.material.color = new Color32 (255,255,255,255);
			Star7A.renderer.material.color = new Color32 (255,255,255,255);
			Star7B.renderer.material.color = new Color32 (255,255,255,255);
			Star7C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level7", 0.25f);
		}
		if (gameObject.name == "lvl53" && PlayerPrefs.GetInt("Lock53") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
			lvl8.renderer.material.color = new Color32 (255,255,255,255);
			Star8A.renderer.material.color = new Color32 (255,255,255,255);
			Star8B.renderer.material.color = new Color32 (255,255,255,255);
			Star8C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			// Level8 loads build index 57, for key 53.
			Invoke ("Level8", 0.25f);
		}
		if (gameObject.name == "lvl54" && PlayerPrefs.GetInt("Lock54") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
			lvl9.renderer.material.color = new Color32 (255,255,255,255);
			Star9A.renderer.material.color = new Color32 (255,255,255,255);
			Star9B.renderer.material.color = new Color32 (255,255,255,255);
			Star9C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level9", 0.25f);
		}
		if (gameObject.name == "lvl55" && PlayerPrefs.GetInt("Lock55") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
			lvl10.renderer.material.color = new Color32 (255,255,255,255);
			Star10A.renderer.material.color = new Color32 (255,255,255,255);
			Star10B.renderer.material.color = new Color32 (255,255,255,255);
			Star10C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level10", 0.25f);
		}
		if (gameObject.name == "lvl56" && PlayerPrefs.GetInt("Lock56") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
			lvl11.renderer.material.color = new Color32 (255,255,255,255);
			Star11A.renderer.material.color = new Color32 (255,255,255,255);
			Star11B.renderer.material.color = new Color32 (255,255,255,255);
			Star11C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level11", 0.25f);
		}
		if (gameObject.name == "lvl57" && PlayerPrefs.GetInt("Lock57") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
			lvl12.renderer.material.color = new Color32 (255,255,255,255);
			Star12A.renderer.material.color = new Color32 (255,255,255,255);
			Star12B.renderer.material.color = new Color32 (255,255,255,255);
			Star12C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level12", 0.25f);
		}
		if (gameObject.name == "lvl58" && PlayerPrefs.GetInt("Lock58") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
			lvl13.renderer.material.color = new Color32 (255,255,255,255);
			Star13A.renderer.material.color = new Color32 (255,255,255,255);
			Star13B.renderer.material.color = new Color32 (255,255,255,255);
			Star13C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level13", 0.25f);
		}
		if (gameObject.name == "lvl59" && PlayerPrefs.GetInt("Lock59") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
			lvl14.renderer.material.color = new Color32 (255,255,255,255);
			Star14A.renderer.material.color = new Color32 (255,255,255,255);
			Star14B.renderer.material.color = new Color32 (255,255,255,255);
			Star14C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("Level14", 0.25f);
		}
		if (gameObject.name == "lvl60" && PlayerPrefs.GetInt("Lock60") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
			lvl15.renderer.material.color = new Color32 (255,255,255,255);
			Star15A.renderer.material.color = new Color32 (255,255,255,255);
			Star15B.renderer.material.color = new Color32 (255,255,255,255);
			Star15C.renderer.material.color = new Color32 (255,255,255,255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			// Level15 loads build index 64, the top of the range 50–64 that this class loads.
			Invoke ("Level15", 0.25f);
		}


	}
	
	
	/// <summary>
	/// Cancels a pending press when the pointer leaves. It ignores the object's name and finds the
	/// pressed slot by its grey tint; the Color32 is converted to Color for the comparison.
	/// </summary>
	void OnMouseExit()
	{
		// Every block also needs Clicked true, and the first match sets it false, so at most one
		// slot is restored per call.
		if(lvl1.renderer.material.color == new Color32(150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			// Raises the button back by the 0.1 of the press offset, so a press followed by an
			// exit returns the slot to its x and y.
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
			lvl1.renderer.material.color = new Color32(255,255,255,255);
			Star1A.renderer.material.color = new Color32(255,255,255,255);
			Star1B.renderer.material.color = new Color32(255,255,255,255);
			Star1C.renderer.material.color = new Color32(255,255,255,255);
		}
		if (lvl2.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
			lvl2.renderer.material.color = new Color32 (255,255,255,255);
			Star2A.renderer.material.color = new Color32 (255,255,255,255);
			Star2B.renderer.material.color = new Color32 (255,255,255,255);
			Star2C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl3.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
			lvl3.renderer.material.color = new Color32 (255,255,255,255);
			Star3A.renderer.material.color = new Color32 (255,255,255,255);
			Star3B.renderer.material.color = new Color32 (255,255,255,255);
			Star3C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl4.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
			lvl4.renderer.material.color = new Color32 (255,255,255,255);
			Star4A.renderer.material.color = new Color32 (255,255,255,255);
			Star4B.renderer.material.color = new Color32 (255,255,255,255);
			Star4C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl5.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
			lvl5.renderer.material.color = new Color32 (255,255,255,255);
			Star5A.renderer.material.color = new Color32 (255,255,255,255);
			Star5B.renderer.material.color = new Color32 (255,255,255,255);
			Star5C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl6.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
			lvl6.renderer.material.color = new Color32 (255,255,255,255);
			Star6A.renderer.material.color = new Color32 (255,255,255,255);
			Star6B.renderer.material.color = new Color32 (255,255,255,255);
			Star6C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl7.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
			lvl7.renderer.material.color = new Color32 (255,255,255,255);
			Star7A.renderer.material.color = new Color32 (255,255,255,255);
			Star7B.renderer.material.color = new Color32 (255,255,255,255);
			Star7C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl8.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
			lvl8.renderer.material.color = new Color32 (255,255,255,255);
			Star8A.renderer.material.color = new Color32 (255,255,255,255);
			Star8B.renderer.material.color = new Color32 (255,255,255,255);
			Star8C.renderer.material.color = new Color32 (255,255,255,255);
		}
		// Slot 9 is restored only while lvl9 still has the grey tint. A button already back at
		// white is skipped.
		if (lvl9.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
			lvl9.renderer.material.color = new Color32 (255,255,255,255);
			Star9A.renderer.material.color = new Color32 (255,255,255,255);
			Star9B.renderer.material.color = new Color32 (255,255,255,255);
			Star9C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl10.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
			lvl10.renderer.material.color = new Color32 (255,255,255,255);
			Star10A.renderer.material.color = new Color32 (255,255,255,255);
			Star10B.renderer.material.color = new Color32 (255,255,255,255);
			Star10C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl11.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
			lvl11.renderer.material.color = new Color32 (255,255,255,255);
			Star11A.renderer.material.color = new Color32 (255,255,255,255);
			Star11B.renderer.material.color = new Color32 (255,255,255,255);
			Star11C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl12.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
			lvl12.renderer.material.color = new Color32 (255,255,255,255);
			Star12A.renderer.material.color = new Color32 (255,255,255,255);
			Star12B.renderer.material.color = new Color32 (255,255,255,255);
			Star12C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl13.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
			lvl13.renderer.material.color = new Color32 (255,255,255,255);
			Star13A.renderer.material.color = new Color32 (255,255,255,255);
			Star13B.renderer.material.color = new Color32 (255,255,255,255);
			Star13C.renderer.material.color = new Color32 (255,255,255,255);
		}
		if (lvl14.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
			lvl14.renderer.material.color = new Color32 (255,255,255,255);
			Star14A.renderer.material.color = new Color32 (255,255,255,255);
			Star14B.renderer.material.color = new Color32 (255,255,255,255);
			Star14C.renderer.material.color = new Color32 (255,255,255,255);
		}
		// Slot 15 is checked last. Nothing in this method loads a level, so leaving a button never
		// starts a transition.
		if (lvl15.renderer.material.color == new Color32 (150,150,150,255) && Clicked == true)
		{
			Clicked = false;
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
			lvl15.renderer.material.color = new Color32 (255,255,255,255);
			Star15A.renderer.material.color = new Color32 (255,255,255,255);
			Star15B.renderer.material.color = new Color32 (255,255,255,255);
			Star15C.renderer.material.color = new Color32 (255,255,255,255);
		}
	}

	/// <summary>
	/// Each Lock K writes 1 to key 45+K: Lock2 opens key 47 and Lock15 opens key 60. Start calls
	/// them through Invoke strings, so their names must stay in step with those strings.
	/// </summary>
	void Lock2() {PlayerPrefs.SetInt ("Lock47", 1);}
	void Lock3() {PlayerPrefs.SetInt ("Lock48", 1);}
	void Lock4() {PlayerPrefs.SetInt ("Lock49", 1);}
	void Lock5() {PlayerPrefs.SetInt ("Lock50", 1);}
	void Lock6() {PlayerPrefs.SetInt ("Lock51", 1);}
	void Lock7() {PlayerPrefs.SetInt ("Lock52", 1);}
	void Lock8() {PlayerPrefs.SetInt ("Lock53", 1);}
	void Lock9() {PlayerPrefs.SetInt ("Lock54", 1);}
	void Lock10() {PlayerPrefs.SetInt ("Lock55", 1);}
	void Lock11() {PlayerPrefs.SetInt ("Lock56", 1);}
	void Lock12() {PlayerPrefs.SetInt ("Lock57", 1);}
	void Lock13() {PlayerPrefs.SetInt ("Lock58", 1);}
	void Lock14() {PlayerPrefs.SetInt ("Lock59", 1);}
	void Lock15() {PlayerPrefs.SetInt ("Lock60", 1);}
	/// <summary>
	/// Home loads build index 1 and Costume loads index 3. Unlike the Level methods, they leave
	/// "MenuMusic" unchanged.
	/// </summary>
	void Home() 	{Application.LoadLevel(1);}
	void Costume()	{Application.LoadLevel(3);}
	/// <summary>
	/// Loads build index 50 for key 46 and sets "MenuMusic" to 0. The SetInt after LoadLevel still
	/// runs because the call returns before this method ends.
	/// </summary>
	void Level1() {Application.LoadLevel (50); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level2() {Application.LoadLevel (51); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level3() {Application.LoadLevel (52); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level4() {Application.LoadLevel (53); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level5() {Application.LoadLevel (54); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level6() {Application.LoadLevel (55); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level7() {Application.LoadLevel (56); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level8() {Application.LoadLevel (57); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level9() {Application.LoadLevel (58); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level10() {Application.LoadLevel (59); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level11() {Application.LoadLevel (60); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level12() {Application.LoadLevel (61); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level13() {Application.LoadLevel (62); PlayerPrefs.SetInt ("MenuMusic", 0);}
	void Level14() {Application.LoadLevel (63); PlayerPrefs.SetInt ("MenuMusic", 0);}
	/// <summary>
	/// Level15 loads index 64. The offset from method number to build index is 49 throughout; for
	/// example, Level7 loads 56.
	/// </summary>
	void Level15() {Application.LoadLevel (64); PlayerPrefs.SetInt ("MenuMusic", 0);}
}
