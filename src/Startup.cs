/*
 * Splash scene: clears three session flags each launch, writes default settings until
 * ExistingPlayer is set when the fade starts at 4 s, and loads scene index 1 at 5 s.
 */
using UnityEngine;

public class Startup : MonoBehaviour {
	public Animator animFadeOUT;
	void Start () {
		PlayerPrefs.SetInt("MusicPlaying", 0);
		PlayerPrefs.SetInt("Viewed", 0);
		PlayerPrefs.SetInt("LMviewed", 0);
		Invoke("Fade", 4);
		Invoke("MainMenu", 5);
		
		if(PlayerPrefs.GetInt("ExistingPlayer") != 1){
			PlayerPrefs.SetInt("Grid", 1);
			PlayerPrefs.SetString("Costume","None");
			PlayerPrefs.SetInt("UnlockedCount", 1);
			PlayerPrefs.SetInt("UnlocksViewed", 1);
			PlayerPrefs.SetInt("Music", 1);
			PlayerPrefs.SetInt("Sound", 1);
		}
	}
	void Fade () {
		animFadeOUT.Play("FadeOUT");
		PlayerPrefs.SetInt("ExistingPlayer", 1);
	}
	void MainMenu () {
		Application.LoadLevel(1);
	}
}
