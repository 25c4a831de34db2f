/*
 * Drives a level-select page for fifteen level slots whose progress is stored in PlayerPrefs under
 * keys numbered 16 to 30 (Stars16–Stars30, Lock16–Lock31). Start shows zero to three star sprites
 * per slot. For any slot whose level has stars while the following Lock key is still 0, Start also
 * schedules a delayed write that sets that Lock key to 1. Update copies the same keys into the
 * lock animators every frame, so those writes show up as animator parameter changes. A component
 * reacts to mouse input only in the branch whose name matches its own GameObject: a press sinks
 * and greys that slot, a release over it restores the look, plays fade-out animations and loads
 * that level's scene 0.25 seconds later, and leaving the collider while pressed undoes the press.
 * The Clicked flag ties the three mouse handlers together, so OnMouseDown must accept a press
 * before the release or exit branches do anything.
 */
using UnityEngine;

/// <summary>
/// Unity sends the mouse callbacks below only to objects that have a Collider. Because of the name
/// checks, an instance acts on mouse input only if its GameObject is named lvl16 through lvl30.
/// Every instance still runs Start and Update over all fifteen slots.
/// </summary>
public class LevelMenu2 : MonoBehaviour
{
	/// <summary>
	/// Slot buttons. lvlN is the object that sinks and greys when the GameObject named lvl(N+15) is
	/// pressed. For example, lvl1 pairs with the name lvl16, key Lock16, stars Star1A–C and method
	/// Level1. OnMouseExit also reads each button's material colour to tell which slot is held
	/// down.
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
	/// Lock animators. animLockN receives two int parameters every frame, Stars(N-1) and LockN,
	/// named exactly like the PlayerPrefs keys; animLock17 gets Stars16 and Lock17. The controller
	/// needs parameters with these exact spellings for the values to reach it.
	/// </summary>
	public Animator animLock17;
	public Animator animLock18;
	public Animator animLock19;
	public Animator animLock20;
	public Animator animLock21;
	public Animator animLock22;
	public Animator animLock23;
	public Animator animLock24;
	public Animator animLock25;
	public Animator animLock26;
	public Animator animLock27;
	public Animator animLock28;
	public Animator animLock29;
	public Animator animLock30;
	public Animator animLock31;

	/// <summary>
	/// Three star sprites per slot, A then B then C. Start enables them left to right from the
	/// slot's Stars key, and the press and release handlers tint them together with the slot
	/// button. StarNA–C show the value of key Stars(N+15).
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
	/// Screen-transition animators. OnMouseUpAsButton plays the state FadeOUT on animFadeOUT and
	/// LoadOUT on animLoadOUT before the delayed scene load, so those controllers need states with
	/// exactly these names.
	/// </summary>
	public Animator animFadeIN;
	public Animator animFadeOUT;
	public Animator animLoadIN;
	public Animator animLoadOUT;
	/// <summary>
	/// Per-component press flag. A valid press in OnMouseDown sets it, and the release or exit
	/// handler clears it. While it is set, a second press cannot sink the button again; while it is
	/// clear, the restore branches do nothing. Because the field is public, Unity serialises it,
	/// and a value set in the Inspector overrides the false initialiser.
	/// </summary>
	public bool Clicked = false;

	/// <summary>
	/// Runs every frame and re-reads all thirty keys. A Lock write made by one of the delayed LockN
	/// methods therefore reaches its animator on the next frame without any extra signalling. A key
	/// that was never written reads as 0.
	/// </summary>
	void Update()
	{
		// Each animator pairs the previous level's stars with its own lock key. animLock17 takes
		// Stars16 and Lock17, and so on up to animLock31, which takes Stars30 and Lock31.
		animLock17.SetInteger("Stars16", PlayerPrefs.GetInt("Stars16"));
		animLock17.SetInteger("Lock17", PlayerPrefs.GetInt("Lock17"));
		animLock18.SetInteger("Stars17", PlayerPrefs.GetInt("Stars17"));
		animLock18.SetInteger("Lock18", PlayerPrefs.GetInt("Lock18"));
		animLock19.SetInteger("Stars18", PlayerPrefs.GetInt("Stars18"));
		animLock19.SetInteger("Lock19", PlayerPrefs.GetInt("Lock19"));
		animLock20.SetInteger("Stars19", PlayerPrefs.GetInt("Stars19"));
		animLock20.SetInteger("Lock20", PlayerPrefs.GetInt("Lock20"));
		animLock21.SetInteger("Stars20", PlayerPrefs.GetInt("Stars20"));
		animLock21.SetInteger("Lock21", PlayerPrefs.GetInt("Lock21"));
		animLock22.SetInteger("Stars21", PlayerPrefs.GetInt("Stars21"));
		animLock22.SetInteger("Lock22", PlayerPrefs.GetInt("Lock22"));
		animLock23.SetInteger("Stars22", PlayerPrefs.GetInt("Stars22"));
		animLock23.SetInteger("Lock23", PlayerPrefs.GetInt("Lock23"));
		animLock24.SetInteger("Stars23", PlayerPrefs.GetInt("Stars23"));
		animLock24.SetInteger("Lock24", PlayerPrefs.GetInt("Lock24"));
		animLock25.SetInteger("Stars24", PlayerPrefs.GetInt("Stars24"));
		animLock25.SetInteger("Lock25", PlayerPrefs.GetInt("Lock25"));
		animLock26.SetInteger("Stars25", PlayerPrefs.GetInt("Stars25"));
		animLock26.SetInteger("Lock26", PlayerPrefs.GetInt("Lock26"));
		animLock27.SetInteger("Stars26", PlayerPrefs.GetInt("Stars26"));
		animLock27.SetInteger("Lock27", PlayerPrefs.GetInt("Lock27"));
		animLock28.SetInteger("Stars27", PlayerPrefs.GetInt("Stars27"));
		animLock28.SetInteger("Lock28", PlayerPrefs.GetInt("Lock28"));
		animLock29.SetInteger("Stars28", PlayerPrefs.GetInt("Stars28"));
		animLock29.SetInteger("Lock29", PlayerPrefs.GetInt("Lock29"));
		animLock30.SetInteger("Stars29", PlayerPrefs.GetInt("Stars29"));
		animLock30.SetInteger("Lock30", PlayerPrefs.GetInt("Lock30"));
		animLock31.SetInteger("Stars30", PlayerPrefs.GetInt("Stars30"));
		// No animator here reads Lock16, although OnMouseDown uses Lock16 to gate presses on the
		// first slot.
		animLock31.SetInteger("Lock31", PlayerPrefs.GetInt("Lock31"));
	}

	/// <summary>
	/// Runs once when the component starts. The fifteen blocks differ only in their numbers: slot i
	/// pairs key Stars(i+15), next lock key Lock(i+16) and method Lock(i+1). Each block first may
	/// schedule an unlock, then sets that slot's three star renderers.
	/// </summary>
	void Start()
	{
		// Unlock rule: the level has at least one star and the next lock is still 0. For example,
		// Stars16 = 2 with Lock17 = 0 schedules Lock2, which writes Lock17 = 1. On the next run
		// Lock17 is already 1, so nothing is scheduled and each key is written only once. A
		// negative star value does not qualify.
		if (PlayerPrefs.GetInt("Stars16") > 0 && PlayerPrefs.GetInt("Lock17") == 0)
		{
			// Invoke finds the method by its string name, so renaming Lock2 without changing this
			// string stops the call. For 2 seconds Update keeps passing Lock17 = 0 to the
			// animator, then it passes 1. The pending call belongs to this component and does not
			// run if the component is destroyed first, for example by a scene load within those 2
			// seconds. If several objects carry this script, each schedules the same write, which
			// leaves the same value 1.
			Invoke("Lock2", 2f);
		}

		// The star count is chosen by exact value: 3 shows A, B and C, 2 shows A and B, and 1
		// shows only A. Each branch sets all three renderers, so whatever enabled state the scene
		// had is overwritten.
		if (PlayerPrefs.GetInt("Stars16") == 3)
		{
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = true;
			Star1C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars16") == 2)
		{
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = true;
			Star1C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars16") == 1)
		{
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		}

		else
		{
			// Fallback for every other value, including 0 for an unplayed level or a missing key,
			// negatives, and anything above 3: all three stars are hidden. For example, Stars16 =
			// 5 hides Star1A–C.
			Star1A.renderer.enabled = false;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		}

		// Slot 2. Stars17 shows on Star2A–C, and a starred level with Lock18 = 0 schedules Lock3
		// to write Lock18.
		if (PlayerPrefs.GetInt("Stars17") > 0 && PlayerPrefs.GetInt("Lock18") == 0)
		{
			Invoke("Lock3", 2f);
		}

		if (PlayerPrefs.GetInt("Stars17") == 3)
		{
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = true;
			Star2C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars17") == 2)
		{
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = true;
			Star2C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars17") == 1)
		{
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		}

		else
		{
			Star2A.renderer.enabled = false;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars18") > 0 && PlayerPrefs.GetInt("Lock19") == 0)
		{
			Invoke("Lock4", 2f);
		}

		if (PlayerPrefs.GetInt("Stars18") == 3)
		{
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = true;
			Star3C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars18") == 2)
		{
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = true;
			Star3C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars18") == 1)
		{
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		}

		else
		{
			Star3A.renderer.enabled = false;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars19") > 0 && PlayerPrefs.GetInt("Lock20") == 0)
		{
			Invoke("Lock5", 2f);
		}

		if (PlayerPrefs.GetInt("Stars19") == 3)
		{
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = true;
			Star4C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars19") == 2)
		{
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = true;
			Star4C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars19") == 1)
		{
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		}

		else
		{
			Star4A.renderer.enabled = false;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars20") > 0 && PlayerPrefs.GetInt("Lock21") == 0)
		{
			Invoke("Lock6", 2f);
		}

		if (PlayerPrefs.GetInt("Stars20") == 3)
		{
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = true;
			Star5C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars20") == 2)
		{
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = true;
			Star5C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars20") == 1)
		{
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		}

		else
		{
			Star5A.renderer.enabled = false;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars21") > 0 && PlayerPrefs.GetInt("Lock22") == 0)
		{
			Invoke("Lock7", 2f);
		}

		if (PlayerPrefs.GetInt("Stars21") == 3)
		{
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = true;
			Star6C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars21") == 2)
		{
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = true;
			Star6C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars21") == 1)
		{
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		}

		else
		{
			Star6A.renderer.enabled = false;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars22") > 0 && PlayerPrefs.GetInt("Lock23") == 0)
		{
			Invoke("Lock8", 2f);
		}

		if (PlayerPrefs.GetInt("Stars22") == 3)
		{
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = true;
			Star7C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars22") == 2)
		{
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = true;
			Star7C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars22") == 1)
		{
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		}

		else
		{
			Star7A.renderer.enabled = false;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars23") > 0 && PlayerPrefs.GetInt("Lock24") == 0)
		{
			Invoke("Lock9", 2f);
		}

		if (PlayerPrefs.GetInt("Stars23") == 3)
		{
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = true;
			Star8C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars23") == 2)
		{
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = true;
			Star8C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars23") == 1)
		{
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		}

		else
		{
			Star8A.renderer.enabled = false;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		}

		// Slot 9. The method number and the key number differ by 15, so Stars24 with Lock25 = 0
		// schedules Lock10, which writes Lock25.
		if (PlayerPrefs.GetInt("Stars24") > 0 && PlayerPrefs.GetInt("Lock25") == 0)
		{
			Invoke("Lock10", 2f);
		}

		if (PlayerPrefs.GetInt("Stars24") == 3)
		{
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = true;
			Star9C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars24") == 2)
		{
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = true;
			Star9C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars24") == 1)
		{
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		}

		else
		{
			Star9A.renderer.enabled = false;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars25") > 0 && PlayerPrefs.GetInt("Lock26") == 0)
		{
			Invoke("Lock11", 2f);
		}

		if (PlayerPrefs.GetInt("Stars25") == 3)
		{
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = true;
			Star10C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars25") == 2)
		{
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = true;
			Star10C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars25") == 1)
		{
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		}

		else
		{
			Star10A.renderer.enabled = false;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars26") > 0 && PlayerPrefs.GetInt("Lock27") == 0)
		{
			Invoke("Lock12", 2f);
		}

		if (PlayerPrefs.GetInt("Stars26") == 3)
		{
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = true;
			Star11C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars26") == 2)
		{
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = true;
			Star11C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars26") == 1)
		{
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		}

		else
		{
			Star11A.renderer.enabled = false;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars27") > 0 && PlayerPrefs.GetInt("Lock28") == 0)
		{
			Invoke("Lock13", 2f);
		}

		if (PlayerPrefs.GetInt("Stars27") == 3)
		{
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = true;
			Star12C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars27") == 2)
		{
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = true;
			Star12C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars27") == 1)
		{
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		}

		else
		{
			Star12A.renderer.enabled = false;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars28") > 0 && PlayerPrefs.GetInt("Lock29") == 0)
		{
			Invoke("Lock14", 2f);
		}

		if (PlayerPrefs.GetInt("Stars28") == 3)
		{
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = true;
			Star13C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars28") == 2)
		{
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = true;
			Star13C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars28") == 1)
		{
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		}

		else
		{
			Star13A.renderer.enabled = false;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		}

		if (PlayerPrefs.GetInt("Stars29") > 0 && PlayerPrefs.GetInt("Lock30") == 0)
		{
			Invoke("Lock15", 2f);
		}

		if (PlayerPrefs.GetInt("Stars29") == 3)
		{
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = true;
			Star14C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars29") == 2)
		{
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = true;
			Star14C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars29") == 1)
		{
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		}

		else
		{
			Star14A.renderer.enabled = false;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		}

		// Last slot. Stars30 above 0 with Lock31 = 0 schedules Lock16, which writes Lock31, a key
		// read only by animLock31 in Update.
		if (PlayerPrefs.GetInt("Stars30") > 0 && PlayerPrefs.GetInt("Lock31") == 0)
		{
			Invoke("Lock16", 2f);
		}

		if (PlayerPrefs.GetInt("Stars30") == 3)
		{
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = true;
			Star15C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars30") == 2)
		{
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = true;
			Star15C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars30") == 1)
		{
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = false;
			Star15C.renderer.enabled = false;
		}

		else
		{
			Star15A.renderer.enabled = false;
			Star15B.renderer.enabled = false;
			Star15C.renderer.enabled = false;
		}
	}

	/// <summary>
	/// Unity sends this when the mouse button goes down over this object's collider. Only the
	/// branch whose name matches this GameObject can run, and it also needs the slot's own Lock key
	/// to equal 1; a locked or missing key (read as 0) ignores the press. Slot i answers to the
	/// name lvl(i+15) and key Lock(i+15), so lvl16 is gated by Lock16.
	/// </summary>
	void OnMouseDown()
	{
		if (this.gameObject.name == "lvl16" && PlayerPrefs.GetInt("Lock16") == 1 && Clicked == false)
		{
			// Set first, so a repeated press before any release cannot sink the button a second
			// time. The release and exit handlers test this flag before undoing the press.
			Clicked = true;

			// The click sound plays only when Sound is exactly 1, through the AudioSource on this
			// GameObject.
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			// Sinks the button 0.1 units in y. The release or exit handler raises it by the same
			// amount, so y returns to its start only after one of those handlers runs. The
			// two-argument Vector3 constructor sets z to 0.
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y - 0.1f);
			// Tints the button grey (150, 150, 150). OnMouseExit detects a pressed slot by this
			// exact colour, so a change here needs the same change there. Reading .material gives
			// this renderer its own material instance, so the tint does not reach other objects
			// sharing the original material.
			lvl1.renderer.material.color = new Color32(150, 150, 150, 255);
			Star1A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star1B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star1C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl17" && PlayerPrefs.GetInt("Lock17") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y - 0.1f);
			lvl2.renderer.material.color = new Color32(150, 150, 150, 255);
			Star2A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star2B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star2C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl18" && PlayerPrefs.GetInt("Lock18") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y - 0.1f);
			lvl3.renderer.material.color = new Color32(150, 150, 150, 255);
			Star3A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star3B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star3C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl19" && PlayerPrefs.GetInt("Lock19") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y - 0.1f);
			lvl4.renderer.material.color = new Color32(150, 150, 150, 255);
			Star4A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star4B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star4C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl20" && PlayerPrefs.GetInt("Lock20") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y - 0.1f);
			lvl5.renderer.material.color = new Color32(150, 150, 150, 255);
			Star5A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star5B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star5C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl21" && PlayerPrefs.GetInt("Lock21") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y - 0.1f);
			lvl6.renderer.material.color = new Color32(150, 150, 150, 255);
			Star6A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star6B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star6C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl22" && PlayerPrefs.GetInt("Lock22") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y - 0.1f);
			lvl7.renderer.material.color = new Color32(150, 150, 150, 255);
			Star7A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star7B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star7C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl23" && PlayerPrefs.GetInt("Lock23") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y - 0.1f);
			lvl8.renderer.material.color = new Color32(150, 150, 150, 255);
			Star8A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star8B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star8C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl24" && PlayerPrefs.GetInt("Lock24") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y - 0.1f);
			lvl9.renderer.material.color = new Color32(150, 150, 150, 255);
			Star9A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star9B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star9C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl25" && PlayerPrefs.GetInt("Lock25") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y - 0.1f);
			lvl10.renderer.material.color = new Color32(150, 150, 150, 255);
			Star10A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star10B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star10C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl26" && PlayerPrefs.GetInt("Lock26") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y - 0.1f);
			lvl11.renderer.material.color = new Color32(150, 150, 150, 255);
			Star11A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star11B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star11C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl27" && PlayerPrefs.GetInt("Lock27") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y - 0.1f);
			lvl12.renderer.material.color = new Color32(150, 150, 150, 255);
			Star12A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star12B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star12C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl28" && PlayerPrefs.GetInt("Lock28") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y - 0.1f);
			lvl13.renderer.material.color = new Color32(150, 150, 150, 255);
			Star13A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star13B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star13C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		if (this.gameObject.name == "lvl29" && PlayerPrefs.GetInt("Lock29") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y - 0.1f);
			lvl14.renderer.material.color = new Color32(150, 150, 150, 255);
			Star14A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star14B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star14C.renderer.material.color = new Color32(150, 150, 150, 255);
		}

		// Last slot: the name lvl30 with key Lock30 drives lvl15 and Star15A–C. Each branch tests
		// a different name, so at most one branch matches per press.
		if (this.gameObject.name == "lvl30" && PlayerPrefs.GetInt("Lock30") == 1 && Clicked == false)
		{
			Clicked = true;

			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}

			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y - 0.1f);
			lvl15.renderer.material.color = new Color32(150, 150, 150, 255);
			Star15A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star15B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star15C.renderer.material.color = new Color32(150, 150, 150, 255);
		}
	}

	/// <summary>
	/// Unity sends this only when the mouse is released over the same collider it was pressed on.
	/// The branch needs the same name and Lock test as the press, plus Clicked being true. If the
	/// pointer was dragged off, OnMouseExit has already cleared Clicked. Dragging back on before
	/// releasing therefore does not load the level.
	/// </summary>
	void OnMouseUpAsButton()
	{
		if (this.gameObject.name == "lvl16" && PlayerPrefs.GetInt("Lock16") == 1 && Clicked == true)
		{
			// Clearing the flag and restoring position and colour return the slot to its unpressed
			// state. The exit handler, which needs both the grey colour and Clicked, then finds
			// nothing to undo when the pointer leaves.
			Clicked = false;
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
			lvl1.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1C.renderer.material.color = new Color32(255, 255, 255, 255);
			// The transition animations start now, and the scene load follows 0.25 seconds later
			// through Invoke, so they play for that long before the scene changes.
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			// Level1 is found by name. Slot i invokes Level(i), which loads build index 19 + i, so
			// this release loads scene 20.
			Invoke("Level1", 0.25f);
		}

		if (this.gameObject.name == "lvl17" && PlayerPrefs.GetInt("Lock17") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
			lvl2.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level2", 0.25f);
		}

		if (this.gameObject.name == "lvl18" && PlayerPrefs.GetInt("Lock18") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
			lvl3.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level3", 0.25f);
		}

		if (this.gameObject.name == "lvl19" && PlayerPrefs.GetInt("Lock19") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
			lvl4.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level4", 0.25f);
		}

		if (this.gameObject.name == "lvl20" && PlayerPrefs.GetInt("Lock20") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
			lvl5.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level5", 0.25f);
		}

		if (this.gameObject.name == "lvl21" && PlayerPrefs.GetInt("Lock21") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
			lvl6.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level6", 0.25f);
		}

		if (this.gameObject.name == "lvl22" && PlayerPrefs.GetInt("Lock22") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
			lvl7.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level7", 0.25f);
		}

		if (this.gameObject.name == "lvl23" && PlayerPrefs.GetInt("Lock23") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
			lvl8.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level8", 0.25f);
		}

		if (this.gameObject.name == "lvl24" && PlayerPrefs.GetInt("Lock24") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
			lvl9.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level9", 0.25f);
		}

		if (this.gameObject.name == "lvl25" && PlayerPrefs.GetInt("Lock25") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
			lvl10.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level10", 0.25f);
		}

		if (this.gameObject.name == "lvl26" && PlayerPrefs.GetInt("Lock26") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
			lvl11.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level11", 0.25f);
		}

		if (this.gameObject.name == "lvl27" && PlayerPrefs.GetInt("Lock27") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
			lvl12.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level12", 0.25f);
		}

		if (this.gameObject.name == "lvl28" && PlayerPrefs.GetInt("Lock28") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
			lvl13.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level13", 0.25f);
		}
		
		if (this.gameObject.name == "lvl29" && PlayerPrefs.GetInt("Lock29") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
			lvl14.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level14", 0.25f);
		}

		// Last slot: a release on lvl30 with Lock30 = 1 invokes Level15, which loads build index
		// 34.
		if (this.gameObject.name == "lvl30" && PlayerPrefs.GetInt("Lock30") == 1 && Clicked == true)
		{
			Clicked = false;
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
			lvl15.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15C.renderer.material.color = new Color32(255, 255, 255, 255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level15", 0.25f);
		}
	}

	/// <summary>
	/// Unity sends this when the pointer leaves this collider. Unlike the other handlers it does
	/// not test the GameObject name. Instead it scans all fifteen slot buttons for the grey press
	/// colour and restores a match while this component's Clicked is set. The first match clears
	/// Clicked, so every later test fails and at most one slot is restored per exit.
	/// </summary>
	void OnMouseExit()
	{
		// The Color32 converts to Color for this comparison with material.color. A match depends
		// on OnMouseDown having set exactly this grey; a slot left white is skipped.
		if (lvl1.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			// Raises the button by the 0.1 that OnMouseDown subtracted and returns it to white.
			// Clicked stays false, so a fresh press is needed before a release can load a level.
			// The two-argument constructor again sets z to 0.
			lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
			lvl1.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl2.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
			lvl2.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl3.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
			lvl3.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl4.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
			lvl4.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl5.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
			lvl5.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl6.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
			lvl6.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl7.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
			lvl7.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl8.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
			lvl8.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl9.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
			lvl9.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl10.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
			lvl10.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl11.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
			lvl11.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl12.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
			lvl12.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl13.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
			lvl13.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		if (lvl14.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
			lvl14.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14C.renderer.material.color = new Color32(255, 255, 255, 255);
		}

		// Last check, for lvl15. If nothing matched, for example because the exit followed a
		// completed release, the handler changes nothing.
		if (lvl15.renderer.material.color == new Color32(150, 150, 150, 255) &&  Clicked == true)
		{
			Clicked = false;
			lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
			lvl15.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
	}

	/// <summary>
	/// Delayed unlock callbacks started from Start. LockN writes key Lock(N+15) = 1, so Lock2 sets
	/// Lock17 and Lock16 sets Lock31. They only write PlayerPrefs; the visible change comes from
	/// Update passing the new value to the matching animLock animator.
	/// </summary>
	void Lock2()
	{
		PlayerPrefs.SetInt("Lock17", 1);
	}

	void Lock3()
	{
		PlayerPrefs.SetInt("Lock18", 1);
	}

	void Lock4()
	{
		PlayerPrefs.SetInt("Lock19", 1);
	}

	void Lock5()
	{
		PlayerPrefs.SetInt("Lock20", 1);
	}

	void Lock6()
	{
		PlayerPrefs.SetInt("Lock21", 1);
	}

	void Lock7()
	{
		PlayerPrefs.SetInt("Lock22", 1);
	}

	void Lock8()
	{
		PlayerPrefs.SetInt("Lock23", 1);
	}

	void Lock9()
	{
		PlayerPrefs.SetInt("Lock24", 1);
	}

	void Lock10()
	{
		PlayerPrefs.SetInt("Lock25", 1);
	}

	void Lock11()
	{
		PlayerPrefs.SetInt("Lock26", 1);
	}

	void Lock12()
	{
		PlayerPrefs.SetInt("Lock27", 1);
	}

	void Lock13()
	{
		PlayerPrefs.SetInt("Lock28", 1);
	}

	void Lock14()
	{
		PlayerPrefs.SetInt("Lock29", 1);
	}

	void Lock15()
	{
		PlayerPrefs.SetInt("Lock30", 1);
	}

	/// <summary>
	/// Called for the last slot when Stars30 is above 0 and Lock31 is 0 at start.
	/// </summary>
	void Lock16()
	{
		PlayerPrefs.SetInt("Lock31", 1);
	}

	/// <summary>
	/// Loads the scene at build index 1. Unlike the LevelN methods, it leaves MenuMusic untouched.
	/// </summary>
	void Home()
	{
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Loads the scene at build index 3, also without touching MenuMusic.
	/// </summary>
	void Costume()
	{
		Application.LoadLevel(3);
	}

	/// <summary>
	/// Scene loaders reached through Invoke from OnMouseUpAsButton. LevelN loads build index 19 +
	/// N, so Level1 loads 20 and Level15 loads 34. Inserting or reordering scenes in the build list
	/// shifts which level each slot opens.
	/// </summary>
	void Level1()
	{
		Application.LoadLevel(20);
		// Runs after LoadLevel returns, still within this call, so every level started from this
		// menu stores MenuMusic = 0.
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level2()
	{
		Application.LoadLevel(21);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level3()
	{
		Application.LoadLevel(22);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level4()
	{
		Application.LoadLevel(23);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level5()
	{
		Application.LoadLevel(24);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level6()
	{
		Application.LoadLevel(25);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level7()
	{
		Application.LoadLevel(26);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level8()
	{
		Application.LoadLevel(27);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level9()
	{
		Application.LoadLevel(28);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level10()
	{
		Application.LoadLevel(29);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level11()
	{
		Application.LoadLevel(30);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level12()
	{
		Application.LoadLevel(31);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level13()
	{
		Application.LoadLevel(32);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level14()
	{
		Application.LoadLevel(33);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}

	void Level15()
	{
		// The last slot's scene, at build index 34.
		Application.LoadLevel(34);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
}
