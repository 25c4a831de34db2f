/*
 * Turns a double click on the object named Head into a one-shot ink blast. A first click opens a
 * 0.3-second window, and a second click inside it sets Nuke and Head's Hit, plays the second
 * AudioSource and uses up InkFull. Clicks are ignored for the first 4 seconds and once Health
 * reaches 0.
 */
using UnityEngine;

public class InkNuke : MonoBehaviour {
	public Head HeadScript;
	public bool Click1;
	public bool timer_running;
	public float Timer,delay;
	public bool Nuke;
	public bool InkFull;
	public Animator animNuke;
	public Animator animInkEmpty;
	public Animator animInkFull;
	public GameObject Head;
	public GameObject Ink;
	public bool TouchEnabled;
	public AudioSource InkBlast;
	

	void Start () {

		AudioSource[] audios=GetComponents<AudioSource>();
		// Index 1 requires at least two AudioSources on this GameObject.
		InkBlast=audios[1];
		
		InkFull=true;
		TouchEnabled=false;
		Invoke("Touch",4);
	}

	void Update () {
		
		delay=0.3f;
		
		animNuke.SetBool("Nuke",Nuke);
		animInkFull.SetBool("InkFull",InkFull);

		if (Click1 && Time.time - Timer > delay) Click1=false;
		
		// Recounts the Inked-tagged objects every frame; more than seven sets InkBlast8, which
		// nothing here clears.
		PlayerPrefs.SetInt("InkedCount",GameObject.FindGameObjectsWithTag("Inked").Length);
		if(PlayerPrefs.GetInt("InkedCount")>7)PlayerPrefs.SetInt("InkBlast8",1);
		
	}
	
	public void NukeEnd(){
		Nuke=false;
	}
	
	public void Touch(){
		TouchEnabled=true;
	}

	public void EyelidsEnd(){
		HeadScript.Hit=false;
	}

	void OnMouseDown(){
		if (TouchEnabled && HeadScript.Health>0 && gameObject.name=="Head"){
		if (Click1 == false)
		{
			Click1 = true;
			Timer = Time.time;
		}
		else
		{
			Click1 = false;
			if (InkFull == true) 
			{
				Nuke=true;
				HeadScript.Hit=true;
				if(PlayerPrefs.GetInt("Sound")==1){InkBlast.Play();}
				Invoke("NukeEnd",1.5f);
				Invoke("EyelidsEnd",0.8f);
				InkFull=false;}}}
		
		}
	}
