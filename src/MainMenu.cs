/*
 * Drives the title screen buttons: the same component sits on each button object, and every mouse
 * handler acts only in the branch whose name matches gameObject.name. A press greys the button and
 * nudges it 0.1 units. A release restores it and either opens a social page or fades out and loads
 * another scene after 0.25 s. Leaving the button while pressed restores it without acting. Clicked
 * ties the three handlers together, and PlayerPrefs carries Viewed, Sound, FB and TW between runs
 * and scenes.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
	public GameObject Box,Loading,btnPlay,btnCostume,btnSettings,btnFB,btnTW;
	public Animator animLogo,animPlay,animFadeIN,animFadeOUT,animLoadIN,animLoadOUT;
	public int Viewed;
	/// <summary>
	/// Set by OnMouseDown and cleared by release or exit; it belongs to this component, so each
	/// button object tracks its own press.
	/// </summary>
	public bool Clicked;
	public Music Music;
	void Start ()
	{
		// Keeps the music holder object alive through the scene loads started below, so it carries
		// on across menus.
		DontDestroyOnLoad (Music.Holder);
		// After 3.70 s the intro is marked as seen; the key persists, so later launches take the
		// branch below at once.
		Invoke ("IntroViewed", 3.70f);
		animFadeIN.Play ("FadeIN");
		Clicked = false;
		// GetInt gives 0 when the key is missing, so a first launch skips LoadIN.
		if (PlayerPrefs.GetInt ("Viewed") == 1)
		{
			animLoadIN.Play("LoadIN");
		}
	}
	void Update ()
	{
		// Viewed is copied into both animators every frame, so the change made by IntroViewed
		// reaches them without further calls.
		animLogo.SetInteger("Viewed", PlayerPrefs.GetInt("Viewed"));
		animPlay.SetInteger("Viewed", PlayerPrefs.GetInt("Viewed"));
	}
	void OnMouseDown()
	{
		if (gameObject.name == "btnFB" && Clicked == false) 
		{
			Clicked = true;
			// The click sound plays only when Sound is exactly 1; a missing key reads as 0 and
			// stays silent.
			if(PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}
			// Pressed pose: 0.1 units down and 0.1 toward the centre from the rest position
			// (-19.5, -10), which release or exit restores.
			btnFB.transform.position = new Vector3 (-19.4f,-10.1f);
			// Grey 150 also marks the pressed state that OnMouseExit tests for.
			btnFB.renderer.material.color = new Color32(150,150,150,255);
		}
		if (gameObject.name == "btnTW" && Clicked == false) 
		{
			Clicked = true;
			if(PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}
			btnTW.transform.position = new Vector3 (-14.9f,-10.1f);
			btnTW.renderer.material.color = new Color32(150,150,150,255);
		}
		if (gameObject.name == "btnPlay" && Clicked == false) 
		{
			Clicked = true;
			if(PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}
			btnPlay.transform.position = new Vector3 (0f,-10.1f);
			btnPlay.renderer.material.color = new Color32(150,150,150,255);
		}
		if (gameObject.name == "btnCostume" && Clicked == false) 
		{
			Clicked = true;
			if(PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}
			btnCostume.transform.position = new Vector3 (14.9f,-10.1f);
			btnCostume.renderer.material.color = new Color32(150,150,150,255);
		}
		if (gameObject.name == "btnSettings" && Clicked == false) 
		{
			Clicked = true;
			if(PlayerPrefs.GetInt("Sound") == 1)
			{
				audio.Play();
			}
			btnSettings.transform.position = new Vector3 (19.4f,-10.1f);
			btnSettings.renderer.material.color = new Color32(150,150,150,255);
		}
	}
	/// <summary>
	/// Unity calls this only when the release lands on the same collider that was pressed, and
	/// requiring Clicked makes sure the press went through OnMouseDown.
	/// </summary>
	void OnMouseUpAsButton()
	{
		if (gameObject.name == "btnFB" && Clicked == true) 
		{
			Clicked = false;
			btnFB.transform.position = new Vector3 (-19.5f,-10f);
			btnFB.renderer.material.color = new Color32(255,255,255,255);
			Invoke("FBpage", 0f);
		}
		if (gameObject.name == "btnTW" && Clicked == true) 
		{
			Clicked = false;
			btnTW.transform.position = new Vector3 (-15f,-10f);
			btnTW.renderer.material.color = new Color32(255,255,255,255);
			Invoke("TWpage", 0f);
		}
		if (gameObject.name == "btnPlay" && Clicked == true) 
		{
			Clicked = false;
			btnPlay.transform.position = new Vector3 (0f,-10f);
			btnPlay.renderer.material.color = new Color32(255,255,255,255);
			// Both fade-out animations start now, and the scene load waits 0.25 s, giving them
			// that long to run before the scene is replaced.
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("LevelMenu", 0.25f);
		}
		if (gameObject.name == "btnCostume" && Clicked == true) 
		{
			Clicked = false;
			btnCostume.transform.position = new Vector3 (15f,-10f);
			btnCostume.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("CostumeMenu", 0.25f);
		}
		if (gameObject.name == "btnSettings" && Clicked == true) 
		{
			Clicked = false;
			btnSettings.transform.position = new Vector3 (19.5f,-10f);
			btnSettings.renderer.material.color = new Color32(255,255,255,255);
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("SettingsMenu", 0.25f);
		}
	}
	/// <summary>
	/// Dragging off a pressed button cancels it: any button still grey while this component's
	/// Clicked is true is put back at rest and no action is taken.
	/// </summary>
	void OnMouseExit()
	{
		if (btnFB.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnFB.transform.position = new Vector3 (-19.5f, -10f);
			btnFB.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (btnTW.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnTW.transform.position = new Vector3 (-15f, -10f);
			btnTW.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (btnPlay.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnPlay.transform.position = new Vector3 (0f, -10f);
			btnPlay.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (btnSettings.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnSettings.transform.position = new Vector3 (19.5f, -10f);
			btnSettings.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
		if (btnCostume.renderer.material.color == new Color32(150, 150, 150, 255) && Clicked == true) {
			Clicked = false;
			btnCostume.transform.position = new Vector3 (15f, -10f);
			btnCostume.renderer.material.color = new Color32 (255, 255, 255, 255);
		}
	}
	void FBpage()
	{

		// The FB key is set to 1 before the profile is opened through the app's URL scheme.
		PlayerPrefs.SetInt ("FB", 1);
		
		Application.OpenURL("fb://profile/100000000000000");
	}
	void TWpage()
	{

		PlayerPrefs.SetInt ("TW", 1);
		
		Application.OpenURL("twitter:///user?screen_name=example_game");
	}
	/// <summary>
	/// Reached through the Invoke in Start; Update then pushes the 1 to the animators.
	/// </summary>
	void IntroViewed()
	{
		PlayerPrefs.SetInt ("Viewed", 1);
	}
	void SettingsMenu()
	{
		// Loads scene index 2; the MainMenu method in SettingsMenu comes back here by loading
		// index 1.
		Application.LoadLevel (2);
		btnSettings.transform.position = new Vector3 (19.5f, -10f);
		btnSettings.renderer.material.color = new Color32 (255, 255, 255, 255);
	}
	void CostumeMenu()
	{
		Application.LoadLevel (3);
	
		btnCostume.transform.position = new Vector3 (15f, -10f);
		btnCostume.renderer.material.color = new Color32 (255, 255, 255, 255);
	}
	void LevelMenu()
	{
		Application.LoadLevel (4);
		btnPlay.transform.position = new Vector3 (0f, -10f);
		btnPlay.renderer.material.color = new Color32 (255, 255, 255, 255);
	}
}
