/*
 * Runs one ship's life from launch to removal. Ship2DGo arms the ship and schedules its firing and
 * its repeating cannon sound, and Update copies the Ship2D and Fire2D flags into two animators.
 * OnCollisionEnter2D ends the ship on contact with an object named "Arm2" (smashed) or "Nuke"
 * (inked). Both branches require a running, launched ship, so whichever fires first blocks the
 * other. Each ending blinks the sprite through timed Invoke calls, then updates PlayerPrefs
 * counters, the tag and the cannon schedule.
 */
using UnityEngine;

public class Ships2D : MonoBehaviour
{
	public Animator animShip2D;

	public Animator animFire2D;

	public Swipe Arm2;

	public GameObject S2D;

	public bool Ship2D;

	public bool Fire2D;

	public int Health2D;

	public Counter Counter;

	public AudioSource Inked;

	public AudioSource Smashed;

	private void Start()
	{
		// This object needs at least three AudioSource components, or the indexing throws; slot 1
		// is the ink sound and slot 2 the smash sound.
		AudioSource[] components = base.GetComponents<AudioSource>();
		this.Inked = components[1];
		this.Smashed = components[2];
	}

	private void Update()
	{
		// The flags are pushed every frame, so setting a field is enough to change the animation.
		this.animShip2D.SetBool("Ship2D", this.Ship2D);
		this.animFire2D.SetBool("Fire2D", this.Fire2D);
	}

	public void Ship2DGo()
	{
		// Restores the health, animation speed, white tint and collider that a previous smash or
		// ink changed.
		this.Ship2D = true;
		this.Health2D = 1;
		this.animShip2D.speed = 1f;
		this.S2D.renderer.material.color = Color.white;
		this.S2D.collider2D.enabled = true;
		// Fire2DGo checks Health2D when it runs, so a ship destroyed within four seconds never
		// fires.
		base.Invoke("Fire2DGo", 4f);
		// Any earlier repeating Cannon call is cancelled before a new one starts; it stays silent
		// once Health2D is zero.
		base.CancelInvoke("Cannon");
		// The sound plays at 4 s and then every 1.96 s (4, 5.96, 7.92, …) while Health2D stays
		// above zero.
		base.InvokeRepeating("Cannon", 4f, 1.96f);
	}

	public void Ship2DEnd()
	{
		this.Ship2D = false;
		base.CancelInvoke("Cannon");
		// The tag is cleared 0.1 s after the flag drops.
		base.Invoke("LowerCount", 0.1f);
	}

	public void Ship2DHit1()
	{
		this.S2D.collider2D.enabled = false;
		this.S2D.renderer.material.color = Color.red;
	}

	public void Ship2DHit2()
	{
		this.S2D.collider2D.enabled = true;
		this.S2D.renderer.material.color = Color.white;
	}

	public void Ship2DDead1()
	{
		this.S2D.renderer.enabled = false;
	}

	public void Ship2DDead2()
	{
		this.S2D.renderer.material.color = Color.red;
		this.S2D.renderer.enabled = true;
	}

	public void Ship2DInked1()
	{
		this.S2D.collider2D.enabled = false;
		this.S2D.renderer.enabled = false;
	}

	public void Ship2DInked2()
	{
		this.S2D.renderer.material.color = Color.black;
		this.S2D.renderer.enabled = true;
	}

	public void OnCollisionEnter2D(Collision2D Col)
	{
		// Speed 1 together with Ship2D means the ship is running and not already smashed or inked;
		// the speed is set to zero right below, so the branch runs only once.
		if (Col.gameObject.name == "Arm2" && this.animShip2D.speed == 1f && this.Ship2D)
		{
			this.Health2D = 0;
			this.animShip2D.speed = 0f;
			this.Fire2D = false;
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Smashed.Play();
			}
			// The ship blinks hidden and red every 0.1 s and is left red at 0.5 s; at 0.6 s it is
			// counted and Ship2DEnd stops the cannon.
			base.Invoke("Ship2DDead1", 0f);
			base.Invoke("Ship2DDead2", 0.1f);
			base.Invoke("Ship2DDead1", 0.2f);
			base.Invoke("Ship2DDead2", 0.3f);
			base.Invoke("Ship2DDead1", 0.4f);
			base.Invoke("Ship2DDead2", 0.5f);
			base.Invoke("ShipDcount", 0.6f);
			base.Invoke("Ship2DEnd", 0.6f);
		}
		// A smash leaves the speed at zero, so a later Nuke contact is ignored.
		if (Col.gameObject.name == "Nuke" && this.animShip2D.speed == 1f && this.Ship2D)
		{
			this.Health2D = 0;
			this.animShip2D.speed = 0f;
			this.Fire2D = false;
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Inked.Play();
			}
			// Same timing as the smash, but the collider is turned off and the ship ends black;
			// InkedCount at 0.6 s closes it.
			base.Invoke("Ship2DInked1", 0f);
			base.Invoke("Ship2DInked2", 0.1f);
			base.Invoke("Ship2DInked1", 0.2f);
			base.Invoke("Ship2DInked2", 0.3f);
			base.Invoke("Ship2DInked1", 0.4f);
			base.Invoke("Ship2DInked2", 0.5f);
			base.Invoke("InkedCount", 0.6f);
		}
	}

	private void Fire2DGo()
	{
		if (this.Health2D > 0)
		{
			this.Fire2D = true;
		}
	}

	private void Cannon()
	{
		if (this.Health2D > 0 && PlayerPrefs.GetInt("Sound") == 1)
		{
			this.audio.Play();
		}
	}

	private void Fire2DEnd()
	{
		this.Fire2D = false;
	}

	private void LowerCount()
	{
		this.S2D.tag = "Untagged";
	}

	private void ShipDcount()
	{
		// PlayerPrefs.GetInt gives 0 for a missing key, so the first kill stores 1.
		PlayerPrefs.SetInt("SniperShips", PlayerPrefs.GetInt("SniperShips") + 1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
	}

	private void InkedCount()
	{
		this.S2D.tag = "Inked";
		this.Ship2D = false;
		// The inked path never reaches Ship2DEnd, so the cannon schedule is cancelled here
		// instead.
		base.CancelInvoke("Cannon");
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
