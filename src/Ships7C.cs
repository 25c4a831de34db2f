/*
 * Runs a ship that takes three hits. Ship7CGo starts its animation and schedules, at 7.55 s, a
 * strike that calls Hit15 on HeadScript, followed by four explosion sounds. Each contact with an
 * object named "Arm7" costs one health and flashes the ship red; at zero the ship freezes, blinks
 * and is counted. A contact with "Nuke" freezes and inks it instead. The strike and its sounds run
 * only while animShip7C.speed is 1, so either ending cancels them in effect.
 */
using UnityEngine;

public class Ships7C : MonoBehaviour
{
	public Head HeadScript;

	public Counter Counter;

	public Animator animShip7C;

	public Swipe Arm7;

	public GameObject S7C;

	public bool Ship7C;

	public AudioSource Inked;

	public AudioSource WoodHit;

	public AudioSource Smashed;

	public int Health7C = 3;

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
		this.animShip7C.SetBool("Ship7C", this.Ship7C);
	}

	/// <summary>
	/// Resets what a previous launch changed: frozen animation, red or black tint and a disabled
	/// collider.
	/// </summary>
	public void Ship7CGo()
	{
		this.Ship7C = true;
		this.Health7C = 3;
		this.animShip7C.speed = 1f;
		this.S7C.renderer.material.color = Color.white;
		this.S7C.collider2D.enabled = true;
		// The strike comes at 7.55 s and the Boom sounds follow every 0.1 s: 7.65, 7.75, 7.85 and
		// 7.95 s.
		base.Invoke("Ship7CBoom", 7.55f);
		base.Invoke("Boom", 7.65f);
		base.Invoke("Boom", 7.75f);
		base.Invoke("Boom", 7.85f);
		base.Invoke("Boom", 7.95f);
	}

	public void Ship7CEnd()
	{
		this.Ship7C = false;
		// LowerCount, 0.1 s later, clears the tag and the flag.
		base.Invoke("LowerCount", 0.1f);
	}

	public void Ship7CHit1()
	{
		this.S7C.collider2D.enabled = false;
		this.S7C.renderer.material.color = Color.red;
		if (PlayerPrefs.GetInt("Sound") == 1)
		{
			this.WoodHit.Play();
		}
	}

	public void Ship7CHit2()
	{
		this.S7C.collider2D.enabled = true;
		this.S7C.renderer.material.color = Color.white;
	}

	public void Ship7CDead1()
	{
		this.S7C.renderer.enabled = false;
	}

	public void Ship7CDead2()
	{
		this.S7C.renderer.material.color = Color.red;
		this.S7C.renderer.enabled = true;
	}

	public void Ship7CInked1()
	{
		this.S7C.collider2D.enabled = false;
		this.S7C.renderer.enabled = false;
	}

	public void Ship7CInked2()
	{
		this.S7C.renderer.material.color = Color.black;
		this.S7C.renderer.enabled = true;
	}

	public void Ship7CBoom()
	{
		// A ship killed or inked before 7.55 s has speed zero, so it neither strikes nor hides
		// itself here.
		if (this.animShip7C.speed == 1f && this.Ship7C)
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
		if (Col.gameObject.name == "Arm7")
		{
			this.Health7C--;
			// Hit1 turns the collider off for 0.2 s until Hit2 turns it back on, so one contact
			// costs only one health.
			base.Invoke("Ship7CHit1", 0f);
			base.Invoke("Ship7CHit2", 0.2f);
			// Health7C is reset in Ship7CGo, so each launch takes three hits; at exactly zero the
			// death sequence runs once.
			if (this.Health7C == 0)
			{
				if (PlayerPrefs.GetInt("Sound") == 1)
				{
					this.Smashed.Play();
				}
				// Speed zero silences Boom, skips Ship7CBoom and shuts out later Nuke contacts.
				this.animShip7C.speed = 0f;
				// The ship blinks hidden and red every 0.1 s; at 0.6 s it is counted and Ship7CEnd
				// runs.
				base.Invoke("Ship7CDead1", 0f);
				base.Invoke("Ship7CDead2", 0.1f);
				base.Invoke("Ship7CDead1", 0.2f);
				base.Invoke("Ship7CDead2", 0.3f);
				base.Invoke("Ship7CDead1", 0.4f);
				base.Invoke("Ship7CDead2", 0.5f);
				base.Invoke("ShipCcount", 0.6f);
				base.Invoke("Ship7CEnd", 0.6f);
			}
		}
		// Ink does not change Health7C; setting the speed to zero is what stops this ship.
		if (Col.gameObject.name == "Nuke" && this.animShip7C.speed == 1f && this.Ship7C)
		{
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Inked.Play();
			}
			this.animShip7C.speed = 0f;
			// Same blink timing as a kill, but the collider is turned off and the ship ends black;
			// InkedCount retags it at 0.6 s.
			base.Invoke("Ship7CInked1", 0f);
			base.Invoke("Ship7CInked2", 0.1f);
			base.Invoke("Ship7CInked1", 0.2f);
			base.Invoke("Ship7CInked2", 0.3f);
			base.Invoke("Ship7CInked1", 0.4f);
			base.Invoke("Ship7CInked2", 0.5f);
			base.Invoke("InkedCount", 0.6f);
		}
	}

	private void LowerCount()
	{
		this.S7C.tag = "Untagged";
		// The strike path reaches this method without Ship7CEnd, so the flag is cleared here too.
		this.Ship7C = false;
	}

	private void Boom()
	{
		if (this.animShip7C.speed == 1f && PlayerPrefs.GetInt("Sound") == 1)
		{
			this.audio.Play();
		}
	}

	private void End()
	{
		this.S7C.renderer.enabled = false;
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
		this.S7C.tag = "Inked";
		this.Ship7C = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
