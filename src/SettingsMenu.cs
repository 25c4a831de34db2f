/*
 * Runs the settings screen: three check buttons flip the Grid, Music and Sound keys in
 * PlayerPrefs, a home button fades out and loads scene 1, and a horizontal swipe moves between two
 * pages. As in MainMenu, one component sits on each button and the mouse handlers act only in the
 * branch matching gameObject.name. Clicked ties press, release and exit together. Update reads the
 * stored keys and Page every frame and feeds them to the animators, so a toggle or page change
 * shows on the next frame without other calls.
 */
using UnityEngine;
public class SettingsMenu : MonoBehaviour 
{
	public GameObject Box,Loading,btnHome,btnCheck1,btnCheck2,btnCheck3;
	public Animator animFadeIN,animFadeOUT,animLoadIN,animLoadOUT;
	public Animator animCheck1,animCheck2,animCheck3,animParent;
	public Music Music;
	public bool Clicked;
	/// <summary>
	/// Page starts at 1, and the swipe tests only move it between 1 and 2.
	/// </summary>
	public int Page;
	public GameObject Arrow1,Arrow2;
	/// <summary>
	/// fp is where the current touch began and lp where it is now; both reset on each touch start.
	/// </summary>
	private Vector2 fp;
	private Vector2 lp;
	private float angle;
	private float swipeDistanceX;
	/// <summary>
	/// Allows one page change per touch: it is cleared when a swipe is recognised and set again
	/// when a touch ends.
	/// </summary>
	public bool TouchEnabled;
	void Start()
	{
		Page = 1;
		TouchEnabled = true;
		animFadeIN.Play ("FadeIN");
		animLoadIN.Play ("LoadIN");
	}
	void Update()
	{
		animCheck1.SetInteger("Grid", PlayerPrefs.GetInt("Grid"));
		animCheck2.SetInteger("Music", PlayerPrefs.GetInt("Music"));
		animCheck3.SetInteger("Sound", PlayerPrefs.GetInt("Sound"));
		animParent.SetInteger ("Page", Page);
		// Alpha 0 hides Arrow1 on page 1 and Arrow2 on page 2; on any other page each arrow shows
		// at full alpha.
		if (Page == 1) 
		{
			Arrow1.renderer.material.color = new Color32(255, 255, 255, 0);
		}
		else
		{
			Arrow1.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		if (Page == 2) 
		{
			Arrow2.renderer.material.color = new Color32(255, 255, 255, 0);
		}
		else
		{
			Arrow2.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		// Every active touch is checked, and all of them share fp, lp and TouchEnabled.
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began) 
			{
				fp = touch.position;
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended) 
			{
				TouchEnabled = true;
			}
			if (touch.phase == TouchPhase.Moved) {
				lp = touch.position;
				swipeDistanceX = Mathf.Abs (lp.x - fp.x);
				// Atan2 gets the x offset first, so the angle is measured from straight up: -90 is
				// a swipe to the left and 90 to the right. Example: start (300, 200), now (260,
				// 205) gives dx -40, dy 5, an angle of about -82.9 and a distance of 40, which
				// passes the left test below.
				angle = Mathf.Atan2 (lp.x - fp.x, lp.y - fp.y) * Mathf.Rad2Deg;
				if (TouchEnabled == true) 
				{
					// A leftward swipe of more than 25 pixels within 10 degrees of horizontal goes
					// to the next page. TouchEnabled drops even on page 2, so that touch changes
					// nothing more until it ends.
					if (angle > -100 && angle < -80 && swipeDistanceX > 25) 
					{
						TouchEnabled = false;
						if (Page < 2) 
						{
							Invoke ("PageINT1", 0f);
						}
					}
					// The rightward mirror steps back only while Page is above 1.
					if (angle < 100 && angle > 80 && swipeDistanceX > 25) 
					{
						TouchEnabled = false;
						if (Page > 1) 
						{
							Invoke ("PageINT2", 0f);
						}
					}
				}
			}
		}
	}
	void OnMouseDown()
	{
		if (gameObject.name == "btnHome" && Clicked == false) {
			Clicked = true;
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				audio.Play ();
			}
			btnHome.transform.position = new Vector3 (0f, -10.10f);
			btnHome.renderer.material.color = new Color32 (150, 150, 150, 255);
		}
		if (gameObject.name == "btnCheck1" && Clicked == false) {
				Clicked = true;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					audio.Play ();
				}
				// Check buttons sink 0.1 from wherever they stand rather than to a fixed point,
				// and the release or exit lifts them by the same 0.1.
				btnCheck1.transform.position = new Vector3 (btnCheck1.transform.position.x, btnCheck1.transform.position.y - 0.10f);
				btnCheck1.renderer.material.color = new Color32 (150, 150, 150, 255);
		}
		if (gameObject.name == "btnCheck2" && Clicked == false) {
				Clicked = true;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					audio.Play ();
				}
				btnCheck2.transform.position = new Vector3 (btnCheck2.transform.position.x, btnCheck2.transform.position.y - 0.10f);
				btnCheck2.renderer.material.color = new Color32 (150, 150, 150, 255);
		}
		if (gameObject.name == "btnCheck3" && Clicked == false) {
				Clicked = true;
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					audio.Play ();
				}
				btnCheck3.transform.position = new Vector3 (btnCheck3.transform.position.x, btnCheck3.transform.position.y - 0.10f);
				btnCheck3.renderer.material.color = new Color32 (150, 150, 150, 255);
		}
	}
	void OnMouseUpAsButton()
	{
		if (gameObject.name == "btnHome" && Clicked == true) {
			Clicked = false;
			btnHome.transform.position = new Vector3 (0f, -10f);
			btnHome.renderer.material.color = new Color32 (255, 255, 255, 255);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Invoke ("MainMenu", 0.25f);
		}
		if (gameObject.name == "btnCheck1" && Clicked == true) {
			Clicked = false;
			// Any value but 0 counts as on and flips to 0; a missing key reads 0 and becomes 1.
			if (PlayerPrefs.GetInt ("Grid") == 0) {
					PlayerPrefs.SetInt ("Grid", 1);
			} else {
					PlayerPrefs.SetInt ("Grid", 0);
			}
			btnCheck1.transform.position = new Vector3 (btnCheck1.transform.position.x, btnCheck1.transform.position.y + 0.10f);
			btnCheck1.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (gameObject.name == "btnCheck2" && Clicked == true) {
			Clicked = false;
			if (PlayerPrefs.GetInt ("Music") == 0) {
					PlayerPrefs.SetInt ("Music", 1);
			} else {
					PlayerPrefs.SetInt ("Music", 0);
			}
			btnCheck2.transform.position = new Vector3 (btnCheck2.transform.position.x, btnCheck2.transform.position.y + 0.10f);
			btnCheck2.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (gameObject.name == "btnCheck3" && Clicked == true) {
			Clicked = false;
			if (PlayerPrefs.GetInt ("Sound") == 0) {
					PlayerPrefs.SetInt ("Sound", 1);
			} else {
					PlayerPrefs.SetInt ("Sound", 0);
			}
			btnCheck3.transform.position = new Vector3 (btnCheck3.transform.position.x, btnCheck3.transform.position.y + 0.10f);
			btnCheck3.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
	}
	/// <summary>
	/// btnHome is matched by name, while each check button is matched by its grey pressed tint with
	/// this component's Clicked set; restoring adds back the 0.1 taken in OnMouseDown.
	/// </summary>
	void OnMouseExit()
	{
		if (gameObject.name == "btnHome" && Clicked == true) {
			Clicked = false;
			btnHome.transform.position = new Vector3 (0f, -10f);
			btnHome.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (btnCheck1.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnCheck1.transform.position = new Vector3 (btnCheck1.transform.position.x, btnCheck1.transform.position.y + 0.10f);
			btnCheck1.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (btnCheck2.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnCheck2.transform.position = new Vector3 (btnCheck2.transform.position.x, btnCheck2.transform.position.y + 0.10f);
			btnCheck2.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (btnCheck3.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnCheck3.transform.position = new Vector3 (btnCheck3.transform.position.x, btnCheck3.transform.position.y + 0.10f);
			btnCheck3.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
	}
	void MainMenu()
	{
		// Loads scene 1; the main menu's Settings button comes back here by loading index 2.
		Application.LoadLevel (1);
	}
	/// <summary>
	/// PageINT1 and PageINT2 are reached only through Invoke from the swipe tests, which have
	/// already checked the page bounds.
	/// </summary>
	void PageINT1()
	{
		Page++;
	}
	void PageINT2()
	{
		Page--;
	}
}
