/*
 * Runs a ship that takes three hits and cannot be touched for its first 2.58 s. Ship8CGo starts
 * its animation, enables its collider after that delay, and schedules a 7.55 s strike that calls
 * Hit15 on HeadScript, followed by four explosion sounds. Each contact with an object named "Arm8"
 * costs one health and flashes the ship red; at zero it freezes, blinks and is counted. A contact
 * with "Nuke" freezes and inks it. The strike and its sounds check animShip8C.speed, so either
 * ending stops them.
 */
using UnityEngine;

public class Ships8C : MonoBehaviour
{
	public Head HeadScript;

	public Counter Counter;

	public Animator animShip8C;

	public Swipe Arm8;

	public GameObject S8C;

	public bool Ship8C;

	public AudioSource Inked;

	public AudioSource WoodHit;

	public AudioSource Smashed;

	public int Health8C = 3;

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
		this.animShip8C.SetBool("Ship8C", this.Ship8C);
	}

	public void Ship8CGo()
	{
		this.Ship8C = true;
		this.Health8C = 3;
		// Clears what a previous launch left: frozen animation and a red or black tint.
		this.animShip8C.speed = 1f;
		this.S8C.renderer.material.color = Color.white;
		// Unlike the sibling ships, this one starts with no collider; Collider turns it on at 2.58
		// s, so no Arm8 or Nuke contact can register before then.
		this.S8C.collider2D.enabled = false;
		base.Invoke("Collider", 2.58f);
		// The strike comes at 7.55 s and the Boom sounds follow every 0.1 s from 7.65 s to 7.95 s.
		base.Invoke("Ship8CBoom", 7.55f);
		base.Invoke("Boom", 7.65f);
		base.Invoke("Boom", 7.75f);
		base.Invoke("Boom", 7.85f);
		base.Invoke("Boom", 7.95f);
	}

	public void Ship8CEnd()
	{
		this.Ship8C = false;
		// LowerCount clears the tag and the flag 0.1 s later.
		base.Invoke("LowerCount", 0.1f);
	}

	public void Ship8CHit1()
	{
		this.S8C.collider2D.enabled = false;
		this.S8C.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt("Sound") == 1)
		{
			this.WoodHit.Play();
		}
	}

	public void Ship8CHit2()
	{
		this.S8C.collider2D.enabled = true;
		this.S8C.renderer.material.color = Color.white;
	}

	public void Ship8CDead1()
	{
		this.S8C.renderer.enabled = false;
	}

	public void Ship8CDead2()
	{
		this.S8C.renderer.material.color = Color.red;
		this.S8C.renderer.enabled = true;
	}

	public void Ship8CInked1()
	{
		this.S8C.collider2D.enabled = false;
		this.S8C.renderer.enabled = false;
	}

	public void Ship8CInked2()
	{
		this.S8C.renderer.material.color = Color.black;
		this.S8C.renderer.enabled = true;
	}

	public void Ship8CBoom()
	{
		// A ship killed or inked before 7.55 s has speed zero, so it neither strikes nor hides.
		if (this.animShip8C.speed == 1f && this.Ship8C)
		{
			// Invoke with a zero delay calls Hit15 on the Head component by name.
			this.HeadScript.Invoke("Hit15", 0f);
			base.Invoke("LowerCount", 0.1f);
			// The sprite is hidden 0.8 s after the strike, once the Boom sounds have been
			// scheduled.
			base.Invoke("End", 0.8f);
		}
	}

	public void OnCollisionEnter2D(Collision2D Col)
	{
		if (Col.gameObject.name == "Arm8")
		{
			this.Health8C--;
			// Hit1 turns the collider off for 0.2 s until Hit2 turns it back on, so one contact
			// costs only one health.
			base.Invoke("Ship8CHit1", 0f);
			base.Invoke("Ship8CHit2", 0.2f);
			// Ship8CGo resets Health8C to 3 on each launch, so a reused ship starts at full health; at
			// exactly zero the death sequence runs once.
			if (this.Health8C == 0)
			{
				if (PlayerPrefs.GetInt("Sound") == 1)
				{
					this.Smashed.Play();
				}
				// Speed zero mutes Boom, skips Ship8CBoom and shuts out later Nuke contacts.
				this.animShip8C.speed = 0f;
				// The ship blinks hidden and red every 0.1 s; at 0.6 s it is counted and ended.
				base.Invoke("Ship8CDead1", 0f);
				base.Invoke("Ship8CDead2", 0.1f);
				base.Invoke("Ship8CDead1", 0.2f);
				base.Invoke("Ship8CDead2", 0.3f);
				base.Invoke("Ship8CDead1", 0.4f);
				base.Invoke("Ship8CDead2", 0.5f);
				base.Invoke("ShipCcount", 0.6f);
				base.Invoke("Ship8CEnd", 0.6f);
			}
		}
		// Ink leaves Health8C unchanged; the speed of zero marks the ship as finished.
		if (Col.gameObject.name == "Nuke" && this.animShip8C.speed == 1f && this.Ship8C)
		{
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Inked.Play();
			}
			this.animShip8C.speed = 0f;
			// Same timing as a kill, but the collider goes off and the ship ends black; InkedCount
			// retags it at 0.6 s.
			base.Invoke("Ship8CInked1", 0f);
			base.Invoke("Ship8CInked2", 0.1f);
			base.Invoke("Ship8CInked1", 0.2f);
			base.Invoke("Ship8CInked2", 0.3f);
			base.Invoke("Ship8CInked1", 0.4f);
			base.Invoke("Ship8CInked2", 0.5f);
			base.Invoke("InkedCount", 0.6f);
		}
	}

	private void LowerCount()
	{
		this.S8C.tag = "Untagged";
		// The strike path reaches this method without Ship8CEnd, so the flag is cleared here as
		// well.
		this.Ship8C = false;
	}

	private void Boom()
	{
		if (this.animShip8C.speed == 1f && PlayerPrefs.GetInt("Sound") == 1)
		{
			this.audio.Play();
		}
	}

	private void Collider()
	{
		this.S8C.collider2D.enabled = true;
	}

	private void End()
	{
		this.S8C.renderer.enabled = false;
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
		this.S8C.tag = "Inked";
		this.Ship8C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
