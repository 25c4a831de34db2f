/*
 * Runs the in-level pause and defeat menus. Each button carries this same script and branches on
 * its own GameObject name, sharing state through PlayerPrefs keys such as Paused, LevelMusic,
 * Victory and LossCount, and through Time.timeScale. Pressing a button greys it and shifts it by
 * 0.1 units, and releasing over it undoes both and acts. Leaving the button while it is still grey
 * undoes the press.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public GameObject btnPause;
	public GameObject btnLevels;
	public GameObject btnReset;
	public GameObject btnPlay;
	public GameObject Shadow1;
	public GameObject Shadow2;
	public GameObject Shadow3;
	public GameObject PauseLogo;
	public Animator animPause;
	public Head Head1;
	public Animator animFadeIN;
	public Animator animFadeOUT;
	public Animator animLoadIN;
	public Animator animLoadOUT;
	public Animator animDefeat;
	public GameObject btnLevels2;
	public GameObject btnReset2;
	public bool Defeat;

	void Start () {
		
		PlayerPrefs.SetInt("LevelMusic",1);
		PlayerPrefs.SetInt("Paused",0);
		// The pause button starts unclickable and is re-enabled through a zero-delay Invoke of
		// PauseEnabled, not in Start itself.
		btnPause.collider2D.enabled=false;
		Invoke("PauseEnabled",0);
		
	}

	void Update () {
		
		animPause.SetInteger("Paused",PlayerPrefs.GetInt("Paused"));
		// Head sets Defeat on the one Pause it holds; every button's copy takes it from there.
		Defeat=Head1.Pause.Defeat;
		animDefeat.SetBool("Defeat",Defeat);
		
		if(PlayerPrefs.GetInt("Victory")==1){ 
			PlayerPrefs.SetInt("LevelMusic",0);
		}
		
		// Defeated is scheduled again every frame while Defeat holds; the first call, one scaled
		// second later, stops time.
		if(Defeat==true){
			PlayerPrefs.SetInt("LevelMusic",0);
			Invoke("Defeated",1);}
		
	}
	
	/// <summary>
	/// Only btnPause acts on press: it freezes time, stops the level music, marks Paused, and
	/// disables itself and the head. The other buttons only grey and shift here, and btnPlay also
	/// re-enables the head collider.
	/// </summary>
	void OnMouseDown(){
		
		if(gameObject.name=="btnPause"){ 
			Time.timeScale=0;
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			PlayerPrefs.SetInt("LevelMusic",0);
			PlayerPrefs.SetInt("Paused",1);
			Head1.collider2D.enabled=false;
			btnPause.collider2D.enabled=false;
			// Lowered from y 11 to 10.9; Unpaused puts it back.
			btnPause.transform.position=new Vector3(0,10.9f,0);
			btnPause.renderer.material.color=new Color32 (150, 150, 150, 255);}
		
		if(gameObject.name=="btnLevels"){ 
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			btnLevels.renderer.material.color=new Color32 (150, 150, 150, 255); 
			btnLevels.transform.position=new Vector3(btnLevels.transform.position.x+0.1f,btnLevels.transform.position.y-0.1f);}
		
		if(gameObject.name=="btnReset"){ 
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			btnReset.renderer.material.color=new Color32 (150, 150, 150, 255); 
			btnReset.transform.position=new Vector3(btnReset.transform.position.x,btnReset.transform.position.y-0.1f);}
		
		if(gameObject.name=="btnPlay"){ 
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			Head1.collider2D.enabled=true;
			btnPlay.renderer.material.color=new Color32 (150, 150, 150, 255); 
			btnPlay.transform.position=new Vector3(btnPlay.transform.position.x-0.1f,btnPlay.transform.position.y-0.1f);}
		
		if(gameObject.name=="btnLevels2"){ 
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			btnLevels2.renderer.material.color=new Color32 (150, 150, 150, 255); 
			btnLevels2.transform.position=new Vector3(btnLevels2.transform.position.x+0.1f,btnLevels2.transform.position.y-0.1f);}
		
		if(gameObject.name=="btnReset2"){ 
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			btnReset2.renderer.material.color=new Color32 (150, 150, 150, 255); 
			btnReset2.transform.position=new Vector3(btnReset2.transform.position.x-0.1f,btnReset2.transform.position.y-0.1f);}
	}
	
/// <summary>
/// Runs only when the release happens over the same collider, and each branch first reverses its
/// press offset. Invoke uses scaled time, so a 0.007-second delay at timeScale 0.01 lasts about 0.7
/// real seconds. That gives the fade and load animations time to play before the scene changes or
/// play resumes.
/// </summary>
void OnMouseUpAsButton(){
		
		if(gameObject.name=="btnLevels"){
			btnLevels.renderer.material.color=new Color32 (255, 255, 255, 255); 
			btnLevels.transform.position=new Vector3(btnLevels.transform.position.x-0.1f,btnLevels.transform.position.y+0.1f);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Time.timeScale=0.01f;
			Invoke("LevelMenu",0.007f);}
		
		if(gameObject.name=="btnReset"){ 
			btnReset.renderer.material.color=new Color32 (255, 255, 255, 255); 
			btnReset.transform.position=new Vector3(btnReset.transform.position.x,btnReset.transform.position.y+0.1f);
			animLoadOUT.Play ("LoadOUT");
			animFadeOUT.Play ("FadeOUT");
			Time.timeScale=0.01f;
			Invoke("Reload",0.007f);}
		
		if(gameObject.name=="btnPlay"){
			btnPlay.renderer.material.color=new Color32 (255, 255, 255, 255); 
			btnPlay.transform.position=new Vector3(btnPlay.transform.position.x+0.1f,btnPlay.transform.position.y+0.1f);
			// Paused is cleared at once so the pause animator can close, but time and input come
			// back only in Unpaused.
			PlayerPrefs.SetInt("Paused",0);
			Time.timeScale=0.01f;
			Invoke("Unpaused",0.007f);}
		
		if(gameObject.name=="btnLevels2"){ 
			// Only btnLevels2 and btnReset2 increment LossCount.
			PlayerPrefs.SetInt("LossCount",PlayerPrefs.GetInt("LossCount")+1);
			btnLevels2.renderer.material.color=new Color32 (255, 255, 255, 255); 
			btnLevels2.transform.position=new Vector3(btnLevels2.transform.position.x-0.1f,btnLevels2.transform.position.y+0.1f);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Time.timeScale=0.01f;
			Invoke("LevelMenu",0.007f);}
		
		if(gameObject.name=="btnReset2"){ 
			PlayerPrefs.SetInt("LossCount",PlayerPrefs.GetInt("LossCount")+1);
			btnReset2.renderer.material.color=new Color32 (255, 255, 255, 255); 
			btnReset2.transform.position=new Vector3(btnReset2.transform.position.x+0.1f,btnReset2.transform.position.y+0.1f);
			animFadeOUT.Play ("FadeOUT");
			animLoadOUT.Play ("LoadOUT");
			Time.timeScale=0.01f;
			Invoke("Reload",0.007f);}
	}
	
	/// <summary>
	/// Checks every button through the shared references, not just this one; grey marks a button as
	/// still pressed. The pause button's grey is left to Unpaused.
	/// </summary>
	void OnMouseExit(){
		
		if(btnLevels.renderer.material.color==new Color32 (150, 150, 150, 255)){
				btnLevels.renderer.material.color=new Color32 (255, 255, 255, 255); 
				btnLevels.transform.position=new Vector3(btnLevels.transform.position.x-0.1f,btnLevels.transform.position.y+0.1f);}
		
		if(btnReset.renderer.material.color==new Color32 (150, 150, 150, 255)){
				btnReset.renderer.material.color=new Color32 (255, 255, 255, 255); 
				btnReset.transform.position=new Vector3(btnReset.transform.position.x,btnReset.transform.position.y+0.1f);}
		
		if(btnPlay.renderer.material.color==new Color32 (150, 150, 150, 255)){
				btnPlay.renderer.material.color=new Color32 (255, 255, 255, 255); 
				btnPlay.transform.position=new Vector3(btnPlay.transform.position.x+0.1f,btnPlay.transform.position.y+0.1f);}
		
		if(btnLevels2.renderer.material.color==new Color32 (150, 150, 150, 255)){
				btnLevels2.renderer.material.color=new Color32 (255, 255, 255, 255); 
				btnLevels2.transform.position=new Vector3(btnLevels2.transform.position.x-0.1f,btnLevels2.transform.position.y+0.1f);}
		
		if(btnReset2.renderer.material.color==new Color32 (150, 150, 150, 255)){
				btnReset2.renderer.material.color=new Color32 (255, 255, 255, 255); 
				btnReset2.transform.position=new Vector3(btnReset2.transform.position.x+0.1f,btnReset2.transform.position.y+0.1f);}
		}

	void PauseEnabled(){
		
		btnPause.collider2D.enabled=true;
		
	}
	void OnApplicationPause(bool Paused) {
		// Pauses on backgrounding just as btnPause does, but only at normal speed, without a
		// defeat and without a victory. A timeScale of 0.01 during a transition, or 0 after a
		// defeat, skips it.
		if (Paused&&Time.timeScale==1&&!Defeat&&PlayerPrefs.GetInt("Victory")!=1)
		{
			Time.timeScale=0;
			if(PlayerPrefs.GetInt("Sound")==1){audio.Play();}
			PlayerPrefs.SetInt("LevelMusic",0);
			PlayerPrefs.SetInt("Paused",1);
			Head1.collider2D.enabled=false;
			btnPause.collider2D.enabled=false;
			btnPause.transform.position=new Vector3(0,10.9f,0);
			btnPause.renderer.material.color=new Color32 (150, 150, 150, 255);}}

	void Unpaused(){
		Time.timeScale=1;
		Head1.collider2D.enabled=true;
		btnPause.collider2D.enabled=true;
		btnPause.transform.position=new Vector3(0,11,0);
		btnPause.renderer.material.color=new Color32 (255, 255, 255, 255);
		PlayerPrefs.SetInt("LevelMusic",1);
		}
	
	void LevelMenu(){
		Application.LoadLevel(4);
	}
	void Defeated(){
		Time.timeScale=0;
	}
	/// <summary>
	/// Restores normal speed, which the transition left at 0.01, before reloading the current scene
	/// by index.
	/// </summary>
	void Reload(){
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);
	}
}
