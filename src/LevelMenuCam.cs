/*
 * Drives a four-page level-select menu whose current page lives in the PlayerPrefs key
 * "LevelPage". The page is fed to a camera Animator each frame, decides which of two arrow objects
 * are visible, and is changed by horizontal swipes. Start chooses the opening page from saved star
 * and lock keys. The small methods at the end are reached only through Invoke by name, so page
 * changes land a moment after a swipe is recognised. Each frame Update also recomputes unlock
 * flags, their total, per-level flags and a three-star total from other saved keys, and raises
 * NewCostume while the unlock total exceeds "UnlocksViewed".
 */
using UnityEngine;

/// <summary>
/// Update dereferences animCamera, animNewArrow, Arrow1 and Arrow2 every frame, and both arrows are
/// reached through their renderer, so all four must be assigned and each arrow needs a renderer
/// component.
/// </summary>
public class LevelMenuCam : MonoBehaviour
{
	/// <summary>
	/// Screen position where the current touch began; each swipe's direction and distance are
	/// measured from this point.
	/// </summary>
	Vector2 fp;
	/// <summary>
	/// Latest screen position of the touch, refreshed on every Moved and Ended phase.
	/// </summary>
	Vector2 lp;
	/// <summary>
	/// Swipe direction in degrees from Atan2(dx, dy), with x passed first, so 0 points straight up,
	/// +90 right and -90 left.
	/// </summary>
	float angle;
	/// <summary>
	/// Absolute horizontal travel in pixels since the touch began; a swipe needs more than 25.
	/// </summary>
	float swipeDistanceX;	
	public Animator animCamera;
	/// <summary>
	/// Gate that lets one touch turn at most one page: cleared when a swipe is recognised and set
	/// again when any touch ends.
	/// </summary>
	public bool TouchEnabled;
	public GameObject Arrow1;
	public GameObject Arrow2;
	/// <summary>
	/// Receives the NewCostume bool every frame.
	/// </summary>
	public Animator animNewArrow;
	/// <summary>
	/// Public, but Update overwrites it every frame from saved counts, so a value set in the
	/// Inspector does not last.
	/// </summary>
	public bool NewCostume;

	/// <summary>
	/// Runs once when the menu loads and picks the opening page. The blocks are not exclusive and
	/// run in order, so when several match, the last one's page and arrow settings win.
	/// </summary>
	void Start()
	{		
		// Re-armed on load so the first swipe works even if the object was saved with the gate
		// closed.
		TouchEnabled = true;

		// PlayerPrefs.GetInt returns 0 for missing keys, so a fresh save lands here: page 1, with
		// Arrow1 hidden because there is no earlier page.
		if(PlayerPrefs.GetInt("Stars15") < 1 && PlayerPrefs.GetInt("LMviewed") == 0) {
			PlayerPrefs.SetInt("LevelPage", 1);
			Arrow1.renderer.enabled = false;
			Arrow2.renderer.enabled = true;
			// "LMviewed" is written only after a one-second delay. Until one menu visit has lasted
			// that long, these first-visit blocks keep choosing the page on every load.
			Invoke("Viewed", 1.0f);
		}

		// Tiers are told apart by the next milestone key still being zero. Example: Stars15 = 2
		// and Stars30 = 0 selects page 2.
		if(PlayerPrefs.GetInt("Stars15") > 0 && PlayerPrefs.GetInt("Stars30") == 0 && PlayerPrefs.GetInt("LMviewed") == 0) {
			PlayerPrefs.SetInt("LevelPage", 2);
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = true;
			Invoke("Viewed", 1.0f);
		}
		
		if(PlayerPrefs.GetInt("Stars30") > 0 && PlayerPrefs.GetInt("Stars45") == 0 && PlayerPrefs.GetInt("LMviewed") == 0) {
			PlayerPrefs.SetInt("LevelPage", 3);
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = true;
			Invoke("Viewed", 1.0f);
		}
		
		// The last tier. Page 4 is chosen, but both arrows are shown here; Update hides Arrow2 for
		// page 4 on its first frame.
		if(PlayerPrefs.GetInt("Stars45") > 0 && PlayerPrefs.GetInt("LMviewed") == 0) {
			PlayerPrefs.SetInt("LevelPage", 4);
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = true;
			Invoke("Viewed", 1.0f);
		}

		// These three blocks have no "LMviewed" check, so they override the choice above on every
		// visit while the matching lock key is still 0. Example: Stars15 and Stars30 both above 0
		// with Lock16 and Lock31 both 0 ends on page 3, because that block runs later.
		if(PlayerPrefs.GetInt("Stars15") > 0 && PlayerPrefs.GetInt("Lock16") == 0) {
			PlayerPrefs.SetInt("LevelPage", 2);
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = true;
		}
		
		if(PlayerPrefs.GetInt("Stars30") > 0 && PlayerPrefs.GetInt("Lock31") == 0) {
			PlayerPrefs.SetInt("LevelPage", 3);
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = true;
		}
		
		// Page 4 has no next page, so Arrow2 is hidden here.
		if(PlayerPrefs.GetInt("Stars45") > 0 && PlayerPrefs.GetInt("Lock46") == 0) {
			PlayerPrefs.SetInt("LevelPage", 4);
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = false;
		}
	}

	/// <summary>
	/// Order matters in this method. Several values are read before they are recomputed further
	/// down, so each read sees the previous frame's result.
	/// </summary>
	void Update()
	{
		// Sends the value computed in the previous frame, because NewCostume is recalculated
		// further down in this method.
		animNewArrow.SetBool("NewCostume", NewCostume);

		// The camera moves only through this animator parameter, which mirrors the stored page
		// every frame. The Page methods therefore just write the key, and the animator follows on
		// the next Update.
		animCamera.SetInteger("Page", PlayerPrefs.GetInt("LevelPage"));

		// The arrow state is reapplied every frame from the stored page. Page 1 hides Arrow1, page
		// 4 hides Arrow2, and any value outside 1 to 4 leaves both arrows as they were.
		if(PlayerPrefs.GetInt("LevelPage") == 1) {
			Arrow1.renderer.enabled = false;
			Arrow2.renderer.enabled = true;
		}

		if(PlayerPrefs.GetInt("LevelPage") == 2) {
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = true;
		}

		if(PlayerPrefs.GetInt("LevelPage") == 3) {
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = true;
		}

		if(PlayerPrefs.GetInt("LevelPage") == 4) {
			Arrow1.renderer.enabled = true;
			Arrow2.renderer.enabled = false;
		}

		// All active touches share fp, lp and the gate. A second finger can overwrite the start
		// point of the first.
		foreach (Touch myTouch in Input.touches)
		{
			if (myTouch.phase == TouchPhase.Began)
			{
				fp = myTouch.position;
			}

			// Any touch ending re-arms the gate, so the next swipe can turn a page.
			if (myTouch.phase == TouchPhase.Ended)
			{
				lp = myTouch.position;
				TouchEnabled = true;
			}

			if (myTouch.phase == TouchPhase.Moved)
			{
				lp = myTouch.position;
				swipeDistanceX = Mathf.Abs(lp.x - fp.x);
				// Example: fp = (100, 200) and lp = (60, 205) give dx = -40 and dy = 5. Atan2(-40,
				// 5) is about -82.9 degrees, which falls in the leftward band, and the 40-pixel
				// travel passes the 25-pixel minimum.
				angle = Mathf.Atan2(lp.x - fp.x, lp.y - fp.y) * Mathf.Rad2Deg;

				if(TouchEnabled == true) {
					// A leftward swipe within 10 degrees of horizontal moves to the next page. On
					// page 4 no branch matches, but the gate still closes, so that touch is used
					// up without a page change.
					if(angle > -100 && angle < -80 && swipeDistanceX > 25.0f)
					{
						TouchEnabled = false;

						if(PlayerPrefs.GetInt("LevelPage") == 1) {
							// The page is written through a short Invoke, not directly. LevelPage
							// therefore keeps its old value while the following checks in this
							// block run. A direct write would let page 1 fall through to 2, 3 and
							// 4 in a single swipe.
							Invoke("Page2", 0.01f);
						}
						if(PlayerPrefs.GetInt("LevelPage") == 2) {
							Invoke("Page3", 0.01f);
						}
						if(PlayerPrefs.GetInt("LevelPage") == 3) {
							Invoke("Page4", 0.01f);
						}
					}
					
					// A rightward swipe (80 to 100 degrees) moves to the previous page. On page 1
					// nothing matches, though the gate still closes for that touch.
					if(angle < 100 && angle > 80 && swipeDistanceX > 25.0f)
					{
						TouchEnabled = false;
						
						if(PlayerPrefs.GetInt("LevelPage") == 2) {
							Invoke("Page1", 0.01f);
						}
						if(PlayerPrefs.GetInt("LevelPage") == 3) {
							Invoke("Page2", 0.01f);
						}
						if(PlayerPrefs.GetInt("LevelPage") == 4) {
							Invoke("Page3", 0.01f);
						}
					}	
				}
			}			
		}

		// Compares the previous frame's "UnlockedCount", since the sum is rewritten just below.
		// The flag stays true as long as the total is above the saved viewed count.
		if(PlayerPrefs.GetInt("UnlockedCount") > PlayerPrefs.GetInt("UnlocksViewed")) {
			NewCostume = true;
		}
		else 
		{
			NewCostume = false;
		}

		// Sums 29 flags, keys 2 through 30, each set below to 0 or 1, so the total ranges from 0
		// to 29. The flags are updated after this line, so the sum reflects the previous frame's
		// flags.
		PlayerPrefs.SetInt("UnlockedCount" , PlayerPrefs.GetInt("Unlocked2")
		                                   + PlayerPrefs.GetInt("Unlocked3")
		                                   + PlayerPrefs.GetInt("Unlocked4")
		                                   + PlayerPrefs.GetInt("Unlocked5")
		                                   + PlayerPrefs.GetInt("Unlocked6")
		                                   + PlayerPrefs.GetInt("Unlocked7")
		                                   + PlayerPrefs.GetInt("Unlocked8")
		                                   + PlayerPrefs.GetInt("Unlocked9")
		                                   + PlayerPrefs.GetInt("Unlocked10")
		                                   + PlayerPrefs.GetInt("Unlocked11")
		                                   + PlayerPrefs.GetInt("Unlocked12")
		                                   + PlayerPrefs.GetInt("Unlocked13")
		                                   + PlayerPrefs.GetInt("Unlocked14")
		                                   + PlayerPrefs.GetInt("Unlocked15")
		                                   + PlayerPrefs.GetInt("Unlocked16")
		                                   + PlayerPrefs.GetInt("Unlocked17")
		                                   + PlayerPrefs.GetInt("Unlocked18")
		                                   + PlayerPrefs.GetInt("Unlocked19")
		                                   + PlayerPrefs.GetInt("Unlocked20")
		                                   + PlayerPrefs.GetInt("Unlocked21")
		                                   + PlayerPrefs.GetInt("Unlocked22")
		                                   + PlayerPrefs.GetInt("Unlocked23")
		                                   + PlayerPrefs.GetInt("Unlocked24")
		                                   + PlayerPrefs.GetInt("Unlocked25")
		                                   + PlayerPrefs.GetInt("Unlocked26")
		                                   + PlayerPrefs.GetInt("Unlocked27")
		                                   + PlayerPrefs.GetInt("Unlocked28")
		                                   + PlayerPrefs.GetInt("Unlocked29")
		                                   + PlayerPrefs.GetInt("Unlocked30") );

		// Each UnlockedN key is rewritten every frame to exactly 1 or 0. It tracks its source
		// value and drops back to 0 if that value falls below the threshold.
		if(PlayerPrefs.GetInt("TutorialComplete") > 0) {
			PlayerPrefs.SetInt("Unlocked2", 1);
		} else { PlayerPrefs.SetInt("Unlocked2", 0); }


		// "3StarCount" is recomputed at the very end of Update, so these three checks use the
		// previous frame's total. The thresholds mean at least 1, at least 5 and at least 20.
		if(PlayerPrefs.GetInt("3StarCount") > 0) {
			PlayerPrefs.SetInt("Unlocked3", 1);
		} else { PlayerPrefs.SetInt("Unlocked3", 0); }

		if(PlayerPrefs.GetInt("3StarCount") > 4) {
			PlayerPrefs.SetInt("Unlocked4", 1);
		} else { PlayerPrefs.SetInt("Unlocked4", 0); }

		if(PlayerPrefs.GetInt("3StarCount") > 19) {
			PlayerPrefs.SetInt("Unlocked5", 1);
		} else { PlayerPrefs.SetInt("Unlocked5", 0); }
		

		// These need exactly 1. Any other nonzero value counts as not unlocked.
		if(PlayerPrefs.GetInt("FB") == 1) {
			PlayerPrefs.SetInt("Unlocked6", 1);
		} else { PlayerPrefs.SetInt("Unlocked6", 0); }

		if(PlayerPrefs.GetInt("TW") == 1) {
			PlayerPrefs.SetInt("Unlocked7", 1);
		} else { PlayerPrefs.SetInt("Unlocked7", 0); }

		// A threshold of greater than 9 means 10 or more.
		if(PlayerPrefs.GetInt("LossCount") > 9) {
			PlayerPrefs.SetInt("Unlocked8", 1);
		} else { PlayerPrefs.SetInt("Unlocked8", 0); }

		if(PlayerPrefs.GetInt("GridCount") > 9) {
			PlayerPrefs.SetInt("Unlocked9", 1);
		} else { PlayerPrefs.SetInt("Unlocked9", 0); }

		if(PlayerPrefs.GetInt("InkBlast8") == 1) {
			PlayerPrefs.SetInt("Unlocked10", 1);
		} else { PlayerPrefs.SetInt("Unlocked10", 0); }

		// Unlocked11 to Unlocked14 each cover one 15-level block (1–15, 16–30, 31–45, 46–60).
		// Every level in the block needs a star value above 0, and one level at 0 keeps the flag
		// at 0.
		if(PlayerPrefs.GetInt("Stars1")  > 0 && PlayerPrefs.GetInt("Stars2")  > 0 && PlayerPrefs.GetInt("Stars3")  > 0 && PlayerPrefs.GetInt("Stars4")  > 0 && PlayerPrefs.GetInt("Stars5") > 0 && PlayerPrefs.GetInt("Stars6")  > 0 && PlayerPrefs.GetInt("Stars7")  > 0 && PlayerPrefs.GetInt("Stars8")  > 0 && PlayerPrefs.GetInt("Stars9")  > 0 && PlayerPrefs.GetInt("Stars10")  > 0 && PlayerPrefs.GetInt("Stars11") > 0 && PlayerPrefs.GetInt("Stars12") > 0 && PlayerPrefs.GetInt("Stars13")  > 0 && PlayerPrefs.GetInt("Stars14")  > 0 && PlayerPrefs.GetInt("Stars15") > 0) {
			PlayerPrefs.SetInt("Unlocked11", 1);
		} else { PlayerPrefs.SetInt("Unlocked11", 0); }

		if(PlayerPrefs.GetInt("Stars16") > 0 && PlayerPrefs.GetInt("Stars17")  > 0 && PlayerPrefs.GetInt("Stars18")  > 0 && PlayerPrefs.GetInt("Stars19")  > 0 && PlayerPrefs.GetInt("Stars20") > 0 && PlayerPrefs.GetInt("Stars21") > 0 && PlayerPrefs.GetInt("Stars22") > 0 && PlayerPrefs.GetInt("Stars23")  > 0 && PlayerPrefs.GetInt("Stars24")  > 0 && PlayerPrefs.GetInt("Stars25") > 0 && PlayerPrefs.GetInt("Stars26") > 0 && PlayerPrefs.GetInt("Stars27") > 0 && PlayerPrefs.GetInt("Stars28")  > 0 && PlayerPrefs.GetInt("Stars29")  > 0 && PlayerPrefs.GetInt("Stars30") > 0) {
			PlayerPrefs.SetInt("Unlocked12", 1);
		} else { PlayerPrefs.SetInt("Unlocked12", 0); }

		if(PlayerPrefs.GetInt("Stars31") > 0 && PlayerPrefs.GetInt("Stars32")  > 0 && PlayerPrefs.GetInt("Stars33")  > 0 && PlayerPrefs.GetInt("Stars34")  > 0 && PlayerPrefs.GetInt("Stars35") > 0 && PlayerPrefs.GetInt("Stars36") > 0 && PlayerPrefs.GetInt("Stars37") > 0 && PlayerPrefs.GetInt("Stars38")  > 0 && PlayerPrefs.GetInt("Stars39")  > 0 && PlayerPrefs.GetInt("Stars40") > 0 && PlayerPrefs.GetInt("Stars41") > 0 && PlayerPrefs.GetInt("Stars42") > 0 && PlayerPrefs.GetInt("Stars43")  > 0 && PlayerPrefs.GetInt("Stars44")  > 0 && PlayerPrefs.GetInt("Stars45") > 0) {
			PlayerPrefs.SetInt("Unlocked13", 1);
		} else { PlayerPrefs.SetInt("Unlocked13", 0); }

		if(PlayerPrefs.GetInt("Stars46") > 0 && PlayerPrefs.GetInt("Stars47")  > 0 && PlayerPrefs.GetInt("Stars48")  > 0 && PlayerPrefs.GetInt("Stars49")  > 0 && PlayerPrefs.GetInt("Stars50") > 0 && PlayerPrefs.GetInt("Stars51") > 0 && PlayerPrefs.GetInt("Stars52") > 0 && PlayerPrefs.GetInt("Stars53")  > 0 && PlayerPrefs.GetInt("Stars54")  > 0 && PlayerPrefs.GetInt("Stars55") > 0 && PlayerPrefs.GetInt("Stars56") > 0 && PlayerPrefs.GetInt("Stars57") > 0 && PlayerPrefs.GetInt("Stars58")  > 0 && PlayerPrefs.GetInt("Stars59")  > 0 && PlayerPrefs.GetInt("Stars60") > 0) {
			PlayerPrefs.SetInt("Unlocked14", 1);
		} else { PlayerPrefs.SetInt("Unlocked14", 0); }

		// Unlocked15 needs a nonzero star count on every level 1 through 60.
		if(PlayerPrefs.GetInt("Stars1") > 0 && PlayerPrefs.GetInt("Stars2") > 0 && PlayerPrefs.GetInt("Stars3") > 0 && PlayerPrefs.GetInt("Stars4") > 0 && PlayerPrefs.GetInt("Stars5") > 0 && PlayerPrefs.GetInt("Stars6") > 0 && PlayerPrefs.GetInt("Stars7") > 0 && PlayerPrefs.GetInt("Stars8") > 0 && PlayerPrefs.GetInt("Stars9") > 0 && PlayerPrefs.GetInt("Stars10") > 0 && PlayerPrefs.GetInt("Stars11") > 0 && PlayerPrefs.GetInt("Stars12") > 0 && PlayerPrefs.GetInt("Stars13") > 0 && PlayerPrefs.GetInt("Stars14") > 0 && PlayerPrefs.GetInt("Stars15") > 0 && PlayerPrefs.GetInt("Stars16") > 0 && PlayerPrefs.GetInt("Stars17") > 0 && PlayerPrefs.GetInt("Stars18") > 0 && PlayerPrefs.GetInt("Stars19") > 0 && PlayerPrefs.GetInt("Stars20") > 0 && PlayerPrefs.GetInt("Stars21") > 0 && PlayerPrefs.GetInt("Stars22") > 0 && PlayerPrefs.GetInt("Stars23") > 0 && PlayerPrefs.GetInt("Stars24") > 0 && PlayerPrefs.GetInt("Stars25") > 0 && PlayerPrefs.GetInt("Stars26") > 0 && PlayerPrefs.GetInt("Stars27") > 0 && PlayerPrefs.GetInt("Stars28") > 0 && PlayerPrefs.GetInt("Stars29") > 0 && PlayerPrefs.GetInt("Stars30") > 0 && PlayerPrefs.GetInt("Stars31") > 0 && PlayerPrefs.GetInt("Stars32") > 0 && PlayerPrefs.GetInt("Stars33") > 0 && PlayerPrefs.GetInt("Stars34") > 0 && PlayerPrefs.GetInt("Stars35") > 0 && PlayerPrefs.GetInt("Stars36") > 0 && PlayerPrefs.GetInt("Stars37") > 0 && PlayerPrefs.GetInt("Stars38") > 0 && PlayerPrefs.GetInt("Stars39") > 0 && PlayerPrefs.GetInt("Stars40") > 0 && PlayerPrefs.GetInt("Stars41") > 0 && PlayerPrefs.GetInt("Stars42") > 0 && PlayerPrefs.GetInt("Stars43") > 0 && PlayerPrefs.GetInt("Stars44") > 0 && PlayerPrefs.GetInt("Stars45") > 0 && PlayerPrefs.GetInt("Stars46") > 0 && PlayerPrefs.GetInt("Stars47") > 0 && PlayerPrefs.GetInt("Stars48") > 0 && PlayerPrefs.GetInt("Stars49") > 0 && PlayerPrefs.GetInt("Stars50") > 0 && PlayerPrefs.GetInt("Stars51") > 0 && PlayerPrefs.GetInt("Stars52") > 0 && PlayerPrefs.GetInt("Stars53") > 0 && PlayerPrefs.GetInt("Stars54") > 0 && PlayerPrefs.GetInt("Stars55") > 0 && PlayerPrefs.GetInt("Stars56") > 0 && PlayerPrefs.GetInt("Stars57") > 0 && PlayerPrefs.GetInt("Stars58") > 0 && PlayerPrefs.GetInt("Stars59") > 0 && PlayerPrefs.GetInt("Stars60") > 0) {
			PlayerPrefs.SetInt("Unlocked15", 1);
		} else { PlayerPrefs.SetInt("Unlocked15", 0); }
		

		// Unlocked16 to Unlocked19 use the same four blocks but require exactly 3 on every level.
		// A value above 3 fails the check just like a lower one.
		if(PlayerPrefs.GetInt("Stars1")  == 3 && PlayerPrefs.GetInt("Stars2")  == 3 && PlayerPrefs.GetInt("Stars3")  == 3 && PlayerPrefs.GetInt("Stars4")  == 3 && PlayerPrefs.GetInt("Stars5") == 3 && PlayerPrefs.GetInt("Stars6")  == 3 && PlayerPrefs.GetInt("Stars7")  == 3 && PlayerPrefs.GetInt("Stars8")  == 3 && PlayerPrefs.GetInt("Stars9")  == 3 && PlayerPrefs.GetInt("Stars10")  == 3 && PlayerPrefs.GetInt("Stars11") == 3 && PlayerPrefs.GetInt("Stars12") == 3 && PlayerPrefs.GetInt("Stars13")  == 3 && PlayerPrefs.GetInt("Stars14")  == 3 && PlayerPrefs.GetInt("Stars15") == 3) {
			PlayerPrefs.SetInt("Unlocked16", 1);
		} else { PlayerPrefs.SetInt("Unlocked16", 0); }
		
		if(PlayerPrefs.GetInt("Stars16") == 3 && PlayerPrefs.GetInt("Stars17")  == 3 && PlayerPrefs.GetInt("Stars18")  == 3 && PlayerPrefs.GetInt("Stars19")  == 3 && PlayerPrefs.GetInt("Stars20") == 3 && PlayerPrefs.GetInt("Stars21") == 3 && PlayerPrefs.GetInt("Stars22") == 3 && PlayerPrefs.GetInt("Stars23")  == 3 && PlayerPrefs.GetInt("Stars24")  == 3 && PlayerPrefs.GetInt("Stars25") == 3 && PlayerPrefs.GetInt("Stars26") == 3 && PlayerPrefs.GetInt("Stars27") == 3 && PlayerPrefs.GetInt("Stars28")  == 3 && PlayerPrefs.GetInt("Stars29")  == 3 && PlayerPrefs.GetInt("Stars30") == 3) {
			PlayerPrefs.SetInt("Unlocked17", 1);
		} else { PlayerPrefs.SetInt("Unlocked17", 0); }
		
		if(PlayerPrefs.GetInt("Stars31") == 3 && PlayerPrefs.GetInt("Stars32")  == 3 && PlayerPrefs.GetInt("Stars33")  == 3 && PlayerPrefs.GetInt("Stars34")  == 3 && PlayerPrefs.GetInt("Stars35") == 3 && PlayerPrefs.GetInt("Stars36") == 3 && PlayerPrefs.GetInt("Stars37") == 3 && PlayerPrefs.GetInt("Stars38")  == 3 && PlayerPrefs.GetInt("Stars39")  == 3 && PlayerPrefs.GetInt("Stars40") == 3 && PlayerPrefs.GetInt("Stars41") == 3 && PlayerPrefs.GetInt("Stars42") == 3 && PlayerPrefs.GetInt("Stars43")  == 3 && PlayerPrefs.GetInt("Stars44")  == 3 && PlayerPrefs.GetInt("Stars45") == 3) {
			PlayerPrefs.SetInt("Unlocked18", 1);
		} else { PlayerPrefs.SetInt("Unlocked18", 0); }
		
		if(PlayerPrefs.GetInt("Stars46") == 3 && PlayerPrefs.GetInt("Stars47")  == 3 && PlayerPrefs.GetInt("Stars48")  == 3 && PlayerPrefs.GetInt("Stars49")  == 3 && PlayerPrefs.GetInt("Stars50") == 3 && PlayerPrefs.GetInt("Stars51") == 3 && PlayerPrefs.GetInt("Stars52") == 3 && PlayerPrefs.GetInt("Stars53")  == 3 && PlayerPrefs.GetInt("Stars54")  == 3 && PlayerPrefs.GetInt("Stars55") == 3 && PlayerPrefs.GetInt("Stars56") == 3 && PlayerPrefs.GetInt("Stars57") == 3 && PlayerPrefs.GetInt("Stars58")  == 3 && PlayerPrefs.GetInt("Stars59")  == 3 && PlayerPrefs.GetInt("Stars60") == 3) {
			PlayerPrefs.SetInt("Unlocked19", 1);
		} else { PlayerPrefs.SetInt("Unlocked19", 0); }
		
		// Unlocked20 needs exactly 3 stars on every level 1 through 60.
		if(PlayerPrefs.GetInt("Stars1") == 3 && PlayerPrefs.GetInt("Stars2") == 3 && PlayerPrefs.GetInt("Stars3") == 3 && PlayerPrefs.GetInt("Stars4") == 3 && PlayerPrefs.GetInt("Stars5") == 3 && PlayerPrefs.GetInt("Stars6") == 3 && PlayerPrefs.GetInt("Stars7") == 3 && PlayerPrefs.GetInt("Stars8") == 3 && PlayerPrefs.GetInt("Stars9") == 3 && PlayerPrefs.GetInt("Stars10") == 3 && PlayerPrefs.GetInt("Stars11") == 3 && PlayerPrefs.GetInt("Stars12") == 3 && PlayerPrefs.GetInt("Stars13") == 3 && PlayerPrefs.GetInt("Stars14") == 3 && PlayerPrefs.GetInt("Stars15") == 3 && PlayerPrefs.GetInt("Stars16") == 3 && PlayerPrefs.GetInt("Stars17") == 3 && PlayerPrefs.GetInt("Stars18") == 3 && PlayerPrefs.GetInt("Stars19") == 3 && PlayerPrefs.GetInt("Stars20") == 3 && PlayerPrefs.GetInt("Stars21") == 3 && PlayerPrefs.GetInt("Stars22") == 3 && PlayerPrefs.GetInt("Stars23") == 3 && PlayerPrefs.GetInt("Stars24") == 3 && PlayerPrefs.GetInt("Stars25") == 3 && PlayerPrefs.GetInt("Stars26") == 3 && PlayerPrefs.GetInt("Stars27") == 3 && PlayerPrefs.GetInt("Stars28") == 3 && PlayerPrefs.GetInt("Stars29") == 3 && PlayerPrefs.GetInt("Stars30") == 3 && PlayerPrefs.GetInt("Stars31") == 3 && PlayerPrefs.GetInt("Stars32") == 3 && PlayerPrefs.GetInt("Stars33") == 3 && PlayerPrefs.GetInt("Stars34") == 3 && PlayerPrefs.GetInt("Stars35") == 3 && PlayerPrefs.GetInt("Stars36") == 3 && PlayerPrefs.GetInt("Stars37") == 3 && PlayerPrefs.GetInt("Stars38") == 3 && PlayerPrefs.GetInt("Stars39") == 3 && PlayerPrefs.GetInt("Stars40") == 3 && PlayerPrefs.GetInt("Stars41") == 3 && PlayerPrefs.GetInt("Stars42") == 3 && PlayerPrefs.GetInt("Stars43") == 3 && PlayerPrefs.GetInt("Stars44") == 3 && PlayerPrefs.GetInt("Stars45") == 3 && PlayerPrefs.GetInt("Stars46") == 3 && PlayerPrefs.GetInt("Stars47") == 3 && PlayerPrefs.GetInt("Stars48") == 3 && PlayerPrefs.GetInt("Stars49") == 3 && PlayerPrefs.GetInt("Stars50") == 3 && PlayerPrefs.GetInt("Stars51") == 3 && PlayerPrefs.GetInt("Stars52") == 3 && PlayerPrefs.GetInt("Stars53") == 3 && PlayerPrefs.GetInt("Stars54") == 3 && PlayerPrefs.GetInt("Stars55") == 3 && PlayerPrefs.GetInt("Stars56") == 3 && PlayerPrefs.GetInt("Stars57") == 3 && PlayerPrefs.GetInt("Stars58") == 3 && PlayerPrefs.GetInt("Stars59") == 3 && PlayerPrefs.GetInt("Stars60") == 3) {
			PlayerPrefs.SetInt("Unlocked20", 1);
		} else { PlayerPrefs.SetInt("Unlocked20", 0); }
		
		// Each of these five counters needs 1000 or more, since the test is greater than 999.
		if(PlayerPrefs.GetInt("StandardShips") > 999) {
			PlayerPrefs.SetInt("Unlocked21", 1);
		} else { PlayerPrefs.SetInt("Unlocked21", 0); }
		
		if(PlayerPrefs.GetInt("NinjaShips") > 999) {
			PlayerPrefs.SetInt("Unlocked22", 1);
		} else { PlayerPrefs.SetInt("Unlocked22", 0); }
		
		if(PlayerPrefs.GetInt("SniperShips") > 999) {
			PlayerPrefs.SetInt("Unlocked23", 1);
		} else { PlayerPrefs.SetInt("Unlocked23", 0); }
		
		if(PlayerPrefs.GetInt("BomberShips") > 999) {
			PlayerPrefs.SetInt("Unlocked24", 1);
		} else { PlayerPrefs.SetInt("Unlocked24", 0); }
		
		if(PlayerPrefs.GetInt("TankShips") > 999) {
			PlayerPrefs.SetInt("Unlocked25", 1);
		} else { PlayerPrefs.SetInt("Unlocked25", 0); }

		if(PlayerPrefs.GetInt("InkCount") > 999) {
			PlayerPrefs.SetInt("Unlocked26", 1);
		} else { PlayerPrefs.SetInt("Unlocked26", 0); }

		// These two need exactly 1 in their keys.
		if(PlayerPrefs.GetInt("Level60noInk") == 1) {
			PlayerPrefs.SetInt("Unlocked27", 1);
		} else { PlayerPrefs.SetInt("Unlocked27", 0); }

		if(PlayerPrefs.GetInt("Level60noHit") == 1) {
			PlayerPrefs.SetInt("Unlocked28", 1);
		} else { PlayerPrefs.SetInt("Unlocked28", 0); }

		// A threshold of greater than 87 means at least 88 wins.
		if(PlayerPrefs.GetInt("WinCount") > 87) {
			PlayerPrefs.SetInt("Unlocked29", 1);
		} else { PlayerPrefs.SetInt("Unlocked29", 0); }

		// A threshold of greater than 9999 means at least 10000.
		if(PlayerPrefs.GetInt("ShipCount") > 9999) {
			PlayerPrefs.SetInt("Unlocked30", 1);
		} else { PlayerPrefs.SetInt("Unlocked30", 0); }
		

		// The "lvlN" keys are only ever set to 1 here and never cleared. They stay set even if the
		// matching star key later returns to 0.
		if(PlayerPrefs.GetInt("Stars1")  > 0) {
			PlayerPrefs.SetInt("lvl1", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars2")  > 0) {
			PlayerPrefs.SetInt("lvl2", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars3")  > 0) {
			PlayerPrefs.SetInt("lvl3", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars4")  > 0) {
			PlayerPrefs.SetInt("lvl4", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars5")  > 0) {
			PlayerPrefs.SetInt("lvl5", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars6")  > 0) {
			PlayerPrefs.SetInt("lvl6", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars7")  > 0) {
			PlayerPrefs.SetInt("lvl7", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars8")  > 0) {
			PlayerPrefs.SetInt("lvl8", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars9")  > 0) {
			PlayerPrefs.SetInt("lvl9", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars10")  > 0) {
			PlayerPrefs.SetInt("lvl10", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars11")  > 0) {
			PlayerPrefs.SetInt("lvl11", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars12")  > 0) {
			PlayerPrefs.SetInt("lvl12", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars13")  > 0) {
			PlayerPrefs.SetInt("lvl13", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars14")  > 0) {
			PlayerPrefs.SetInt("lvl14", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars15") > 0) {
			PlayerPrefs.SetInt("lvl15", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars16") > 0) {
			PlayerPrefs.SetInt("lvl16", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars17")  > 0) {
			PlayerPrefs.SetInt("lvl17", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars18")  > 0) {
			PlayerPrefs.SetInt("lvl18", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars19")  > 0) {
			PlayerPrefs.SetInt("lvl19", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars20")  > 0) {
			PlayerPrefs.SetInt("lvl20", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars20")  > 0) {
			PlayerPrefs.SetInt("lvl20", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars21")  > 0) {
			PlayerPrefs.SetInt("lvl21", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars22")  > 0) {
			PlayerPrefs.SetInt("lvl22", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars23")  > 0) {
			PlayerPrefs.SetInt("lvl23", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars24")  > 0) {
			PlayerPrefs.SetInt("lvl24", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars25")  > 0) {
			PlayerPrefs.SetInt("lvl25", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars26")  > 0) {
			PlayerPrefs.SetInt("lvl26", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars27")  > 0) {
			PlayerPrefs.SetInt("lvl27", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars28")  > 0) {
			PlayerPrefs.SetInt("lvl28", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars29")  > 0) {
			PlayerPrefs.SetInt("lvl29", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars30")  > 0) {
			PlayerPrefs.SetInt("lvl30", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars31")  > 0) {
			PlayerPrefs.SetInt("lvl31", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars32")  > 0) {
			PlayerPrefs.SetInt("lvl32", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars33")  > 0) {
			PlayerPrefs.SetInt("lvl33", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars34")  > 0) {
			PlayerPrefs.SetInt("lvl34", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars35")  > 0) {
			PlayerPrefs.SetInt("lvl35", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars36")  > 0) {
			PlayerPrefs.SetInt("lvl36", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars37")  > 0) {
			PlayerPrefs.SetInt("lvl37", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars38")  > 0) {
			PlayerPrefs.SetInt("lvl38", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars39")  > 0) {
			PlayerPrefs.SetInt("lvl39", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars40")  > 0) {
			PlayerPrefs.SetInt("lvl40", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars41")  > 0) {
			PlayerPrefs.SetInt("lvl41", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars42")  > 0) {
			PlayerPrefs.SetInt("lvl42", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars43")  > 0) {
			PlayerPrefs.SetInt("lvl43", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars44")  > 0) {
			PlayerPrefs.SetInt("lvl44", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars45")  > 0) {
			PlayerPrefs.SetInt("lvl45", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars46")  > 0) {
			PlayerPrefs.SetInt("lvl46", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars47")  > 0) {
			PlayerPrefs.SetInt("lvl47", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars48")  > 0) {
			PlayerPrefs.SetInt("lvl48", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars49")  > 0) {
			PlayerPrefs.SetInt("lvl49", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars50")  > 0) {
			PlayerPrefs.SetInt("lvl50", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars50")  > 0) {
			PlayerPrefs.SetInt("lvl50", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars51")  > 0) {
			PlayerPrefs.SetInt("lvl51", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars52")  > 0) {
			PlayerPrefs.SetInt("lvl52", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars53")  > 0) {
			PlayerPrefs.SetInt("lvl53", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars54")  > 0) {
			PlayerPrefs.SetInt("lvl54", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars55")  > 0) {
			PlayerPrefs.SetInt("lvl55", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars56")  > 0) {
			PlayerPrefs.SetInt("lvl56", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars57")  > 0) {
			PlayerPrefs.SetInt("lvl57", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars58")  > 0) {
			PlayerPrefs.SetInt("lvl58", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars59")  > 0) {
			PlayerPrefs.SetInt("lvl59", 1);
		}
		
		if(PlayerPrefs.GetInt("Stars60")  > 0) {
			PlayerPrefs.SetInt("lvl60", 1);
		}
		

		// Sums the 60 per-level "3StarsN" keys and is written last. The Unlocked3 to Unlocked5
		// checks above therefore see this value on the next frame. Example: five keys at 1 give 5,
		// and Unlocked4 turns on one frame later.
		PlayerPrefs.SetInt("3StarCount" , PlayerPrefs.GetInt("3Stars1")
		                                + PlayerPrefs.GetInt("3Stars2")
		                                + PlayerPrefs.GetInt("3Stars3")
		                                + PlayerPrefs.GetInt("3Stars4")
		                                + PlayerPrefs.GetInt("3Stars5")
		                                + PlayerPrefs.GetInt("3Stars6")
		                                + PlayerPrefs.GetInt("3Stars7")
		                                + PlayerPrefs.GetInt("3Stars8")
		                                + PlayerPrefs.GetInt("3Stars9")
		                                + PlayerPrefs.GetInt("3Stars10")
		                                + PlayerPrefs.GetInt("3Stars11")
		                                + PlayerPrefs.GetInt("3Stars12")
		                                + PlayerPrefs.GetInt("3Stars13")
		                                + PlayerPrefs.GetInt("3Stars14")
		                                + PlayerPrefs.GetInt("3Stars15")
		                                + PlayerPrefs.GetInt("3Stars16")
		                                + PlayerPrefs.GetInt("3Stars17")
		                                + PlayerPrefs.GetInt("3Stars18")
		                                + PlayerPrefs.GetInt("3Stars19")
		                                + PlayerPrefs.GetInt("3Stars20")
		                                + PlayerPrefs.GetInt("3Stars21")
		                                + PlayerPrefs.GetInt("3Stars22")
		                                + PlayerPrefs.GetInt("3Stars23")
		                                + PlayerPrefs.GetInt("3Stars24")
		                                + PlayerPrefs.GetInt("3Stars25")
		                                + PlayerPrefs.GetInt("3Stars26")
		                                + PlayerPrefs.GetInt("3Stars27")
		                                + PlayerPrefs.GetInt("3Stars28")
		                                + PlayerPrefs.GetInt("3Stars29")
		                                + PlayerPrefs.GetInt("3Stars30")
		                                + PlayerPrefs.GetInt("3Stars31")
		                                + PlayerPrefs.GetInt("3Stars32")
		                                + PlayerPrefs.GetInt("3Stars33")
		                                + PlayerPrefs.GetInt("3Stars34")
		                                + PlayerPrefs.GetInt("3Stars35")
		                                + PlayerPrefs.GetInt("3Stars36")
		                                + PlayerPrefs.GetInt("3Stars37")
		                                + PlayerPrefs.GetInt("3Stars38")
		                                + PlayerPrefs.GetInt("3Stars39")
		                                + PlayerPrefs.GetInt("3Stars40")
		                                + PlayerPrefs.GetInt("3Stars41")
		                                + PlayerPrefs.GetInt("3Stars42")
		                                + PlayerPrefs.GetInt("3Stars43")
		                                + PlayerPrefs.GetInt("3Stars44")
		                                + PlayerPrefs.GetInt("3Stars45")
		                                + PlayerPrefs.GetInt("3Stars46")
		                                + PlayerPrefs.GetInt("3Stars47")
		                                + PlayerPrefs.GetInt("3Stars48")
		                                + PlayerPrefs.GetInt("3Stars49")
		                                + PlayerPrefs.GetInt("3Stars50")
		                                + PlayerPrefs.GetInt("3Stars51")
		                                + PlayerPrefs.GetInt("3Stars52")
		                                + PlayerPrefs.GetInt("3Stars53")
		                                + PlayerPrefs.GetInt("3Stars54")
		                                + PlayerPrefs.GetInt("3Stars55")
		                                + PlayerPrefs.GetInt("3Stars56")
		                                + PlayerPrefs.GetInt("3Stars57")
		                                + PlayerPrefs.GetInt("3Stars58")
		                                + PlayerPrefs.GetInt("3Stars59")
		                                + PlayerPrefs.GetInt("3Stars60"));
	}

	/// <summary>
	/// Reached only through Invoke("Viewed"), one second after a first-visit page is chosen.
	/// Because the call is by string, renaming this method leaves the compiler silent while the
	/// call no longer finds it.
	/// </summary>
	private void Viewed(){ PlayerPrefs.SetInt("LMviewed", 1); }
	/// <summary>
	/// Page1 to Page4 are invoked by name 0.01 seconds after a swipe. They only write the stored
	/// page, and Update applies the arrows and animator parameter on its next run.
	/// </summary>
	private void Page1(){ PlayerPrefs.SetInt("LevelPage", 1); }
	private void Page2(){ PlayerPrefs.SetInt("LevelPage", 2); }
	private void Page3(){ PlayerPrefs.SetInt("LevelPage", 3); }
	private void Page4(){ PlayerPrefs.SetInt("LevelPage", 4); }
}
