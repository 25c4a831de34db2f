/*
 * Runs a ship that takes three hits. Ship6CGo starts its animation and schedules, at 7.55 s, a
 * strike that calls Hit15 on HeadScript, followed by four explosion sounds. Each contact with an
 * object named "Arm6" costs one health and flashes the ship red; at zero the ship freezes, blinks
 * and is counted. A contact with "Nuke" freezes and inks it. The scheduled strike and its sounds
 * check animShip6C.speed, so a ship stopped by either ending never strikes.
 */
using UnityEngine;

public class Ships6C : MonoBehaviour
{
	public Head HeadScript;

	public Counter Counter;

	public Animator animShip6C;

	public Swipe Arm6;

	public GameObject S6C;

	public bool Ship6C;

	public AudioSource Inked;

	public AudioSource WoodHit;

	public AudioSource Smashed;

	public int Health6C = 3;

	private void Start()
	{
		// This object needs at least four AudioSource components, or the indexing throws; slots 1,
		// 2 and 3 are the ink, wood-hit and smash sounds.
		AudioSource[] components = base.GetComponents<AudioSource>();
		this.Inked = components[1];
		this.WoodHit = components[2];
		this.Smashed = components[3];
	}

	private void Update()
	{
		this.animShip6C.SetBool("Ship6C", this.Ship6C);
	}

	/// <summary>
	/// Restores the state a previous launch changed: a running animation, a white tint and an
	/// active collider.
	/// </summary>
	public void Ship6CGo()
	{
		this.Ship6C = true;
		this.Health6C = 3;
		this.animShip6C.speed = 1f;
		this.S6C.renderer.material.color = Color.white;
		this.S6C.collider2D.enabled = true;
		// The strike lands at 7.55 s, and the Boom sounds follow every 0.1 s from 7.65 s to 7.95
		// s.
		base.Invoke("Ship6CBoom", 7.55f);
		base.Invoke("Boom", 7.65f);
		base.Invoke("Boom", 7.75f);
		base.Invoke("Boom", 7.85f);
		base.Invoke("Boom", 7.95f);
	}

	public void Ship6CEnd()
	{
		this.Ship6C = false;
		// LowerCount, 0.1 s later, clears the tag and the flag.
		base.Invoke("LowerCount", 0.1f);
	}

	public void Ship6CHit1()
	{
		this.S6C.collider2D.enabled = false;
		this.S6C.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt("Sound") == 1)
		{
			this.WoodHit.Play();
		}
	}

	public void Ship6CHit2()
	{
		this.S6C.collider2D.enabled = true;
		this.S6C.renderer.material.color = Color.white;
	}

	public void Ship6CDead1()
	{
		this.S6C.renderer.enabled = false;
	}

	public void Ship6CDead2()
	{
		this.S6C.renderer.material.color = Color.red;
		this.S6C.renderer.enabled = true;
	}

	public void Ship6CInked1()
	{
		this.S6C.collider2D.enabled = false;
		this.S6C.renderer.enabled = false;
	}

	public void Ship6CInked2()
	{
		this.S6C.renderer.material.color = Color.black;
		this.S6C.renderer.enabled = true;
	}

	public void Ship6CBoom()
	{
		// Killing or inking the ship sets its speed to zero, so neither the strike nor its
		// clean-up runs for a ship stopped before 7.55 s.
		if (this.animShip6C.speed == 1f && this.Ship6C)
		{
			// Hit15 runs on the Head component right away; Invoke with a zero delay calls it by
			// name.
			this.HeadScript.Invoke("Hit15", 0f);
			base.Invoke("LowerCount", 0.1f);
			// Hides the sprite 0.8 s after the strike, about when the last Boom sound has been
			// queued.
			base.Invoke("End", 0.8f);
		}
	}

	public void OnCollisionEnter2D(Collision2D Col)
	{
		if (Col.gameObject.name == "Arm6")
		{
			this.Health6C--;
			// Hit1 switches off the collider for 0.2 s until Hit2 turns it back on, so one swing
			// counts as only one hit.
			base.Invoke("Ship6CHit1", 0f);
			base.Invoke("Ship6CHit2", 0.2f);
			// Health6C is reset in Ship6CGo, so each launch starts at full health; at
			// exactly zero the death sequence runs once.
			if (this.Health6C == 0)
			{
				if (PlayerPrefs.GetInt("Sound") == 1)
				{
					this.Smashed.Play();
				}
				// Freezing the animation also blocks the Boom sounds, the strike and any later
				// Nuke contact.
				this.animShip6C.speed = 0f;
				// The ship blinks hidden and red every 0.1 s; at 0.6 s it is counted and ended.
				base.Invoke("Ship6CDead1", 0f);
				base.Invoke("Ship6CDead2", 0.1f);
				base.Invoke("Ship6CDead1", 0.2f);
				base.Invoke("Ship6CDead2", 0.3f);
				base.Invoke("Ship6CDead1", 0.4f);
				base.Invoke("Ship6CDead2", 0.5f);
				base.Invoke("ShipCcount", 0.6f);
				base.Invoke("Ship6CEnd", 0.6f);
			}
		}
		// Ink does not lower Health6C; a speed of zero is what marks this ship as finished.
		if (Col.gameObject.name == "Nuke" && this.animShip6C.speed == 1f && this.Ship6C)
		{
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Inked.Play();
			}
			this.animShip6C.speed = 0f;
			// Same blink timing, but the ship ends black, and InkedCount retags it at 0.6 s.
			base.Invoke("Ship6CInked1", 0f);
			base.Invoke("Ship6CInked2", 0.1f);
			base.Invoke("Ship6CInked1", 0.2f);
			base.Invoke("Ship6CInked2", 0.3f);
			base.Invoke("Ship6CInked1", 0.4f);
			base.Invoke("Ship6CInked2", 0.5f);
			base.Invoke("InkedCount", 0.6f);
		}
	}

	private void LowerCount()
	{
		this.S6C.tag = "Untagged";
		// Dropping Ship6C here as well lets the strike path reset the animator without going
		// through Ship6CEnd.
		this.Ship6C = false;
	}

	private void Boom()
	{
		if (this.animShip6C.speed == 1f && PlayerPrefs.GetInt("Sound") == 1)
		{
			this.audio.Play();
		}
	}

	private void End()
	{
		this.S6C.renderer.enabled = false;
	}

	private void ShipCcount()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first kill stores 1 in each
		// counter.
		PlayerPrefs.SetInt("BomberShips", PlayerPrefs.GetInt("BomberShips") + 1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
	}

	private void InkedCount()
	{
		this.S6C.tag = "Inked";
		this.Ship6C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
