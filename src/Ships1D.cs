/*
 * Runs one ship's life from launch to removal. Ship1DGo arms the ship and schedules its firing and
 * its repeating cannon sound, and Update copies the Ship1D and Fire1D flags into two animators.
 * OnCollisionEnter2D ends the ship on contact with an object named "Arm1" (smashed) or "Nuke"
 * (inked). Either ending freezes the animation, blinks the sprite through timed Invoke calls, and
 * then updates PlayerPrefs counters and the object's tag. The delayed callbacks check Health1D and
 * animShip1D.speed to tell whether the ship is still alive.
 */
using UnityEngine;

public class Ships1D : MonoBehaviour
{
	public Animator animShip1D;

	public Animator animFire1D;

	public Swipe Arm1;

	public GameObject S1D;

	public bool Ship1D;

	public bool Fire1D;

	public int Health1D;

	public Counter Counter;

	public AudioSource Inked;

	public AudioSource Smashed;

	private void Start()
	{
		// This object needs at least three AudioSource components, or the indexing throws; slot 1
		// becomes the ink sound and slot 2 the smash sound.
		AudioSource[] components = base.GetComponents<AudioSource>();
		this.Inked = components[1];
		this.Smashed = components[2];
	}

	private void Update()
	{
		// The flags are pushed every frame, so any method can change the animation just by setting
		// a field.
		this.animShip1D.SetBool("Ship1D", this.Ship1D);
		this.animFire1D.SetBool("Fire1D", this.Fire1D);
	}

	public void Ship1DGo()
	{
		// Undoes what a smash or ink left behind: health, frozen animation, red or black tint and
		// a disabled collider.
		this.Ship1D = true;
		this.Health1D = 1;
		this.animShip1D.speed = 1f;
		this.S1D.renderer.material.color = Color.white;
		this.S1D.collider2D.enabled = true;
		// Fire1DGo checks Health1D when it runs, so a ship destroyed within these four seconds
		// never turns its fire on.
		base.Invoke("Fire1DGo", 4f);
		// The repeating Cannon call is cancelled in Ship1DEnd; it stays silent once Health1D is
		// zero.
		base.CancelInvoke("Cannon");
		// The first shot sounds at 4 s, then every 1.96 s after that: 4, 5.96, 7.92 and so on.
		base.InvokeRepeating("Cannon", 4f, 1.96f);
	}

	public void Ship1DEnd()
	{
		this.Ship1D = false;
		base.CancelInvoke("Cannon");
		// The tag is cleared 0.1 s after the flag drops.
		base.Invoke("LowerCount", 0.1f);
	}

	public void Ship1DHit1()
	{
		this.S1D.collider2D.enabled = false;
		this.S1D.renderer.material.color = Color.red;
	}

	public void Ship1DHit2()
	{
		this.S1D.collider2D.enabled = true;
		this.S1D.renderer.material.color = Color.white;
	}

	public void Ship1DDead1()
	{
		this.S1D.renderer.enabled = false;
	}

	public void Ship1DDead2()
	{
		this.S1D.renderer.material.color = Color.red;
		this.S1D.renderer.enabled = true;
	}

	public void Ship1DInked1()
	{
		this.S1D.collider2D.enabled = false;
		this.S1D.renderer.enabled = false;
	}

	public void Ship1DInked2()
	{
		this.S1D.renderer.material.color = Color.black;
		this.S1D.renderer.enabled = true;
	}

	public void OnCollisionEnter2D(Collision2D Col)
	{
		// The Health1D check makes the smash happen only once, because the first hit sets it to
		// zero.
		if (Col.gameObject.name == "Arm1" && this.Health1D > 0)
		{
			this.Health1D = 0;
			// A speed of zero freezes the ship and also shuts out the Nuke branch, which requires
			// a speed of 1.
			this.animShip1D.speed = 0f;
			this.Fire1D = false;
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Smashed.Play();
			}
			// Dead1 and Dead2 alternate every 0.1 s, hiding the ship and showing it red three
			// times; it is left visible and red at 0.5 s, and it is counted and ended at 0.6 s.
			base.Invoke("Ship1DDead1", 0f);
			base.Invoke("Ship1DDead2", 0.1f);
			base.Invoke("Ship1DDead1", 0.2f);
			base.Invoke("Ship1DDead2", 0.3f);
			base.Invoke("Ship1DDead1", 0.4f);
			base.Invoke("Ship1DDead2", 0.5f);
			base.Invoke("ShipDcount", 0.6f);
			base.Invoke("Ship1DEnd", 0.6f);
		}
		if (Col.gameObject.name == "Nuke" && this.animShip1D.speed == 1f && this.Ship1D)
		{
			this.Health1D = 0;
			this.animShip1D.speed = 0f;
			this.Fire1D = false;
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Inked.Play();
			}
			// The blink timing matches the smash, but the collider is turned off and the ship ends
			// black; InkedCount closes this path instead of Ship1DEnd.
			base.Invoke("Ship1DInked1", 0f);
			base.Invoke("Ship1DInked2", 0.1f);
			base.Invoke("Ship1DInked1", 0.2f);
			base.Invoke("Ship1DInked2", 0.3f);
			base.Invoke("Ship1DInked1", 0.4f);
			base.Invoke("Ship1DInked2", 0.5f);
			base.Invoke("InkedCount", 0.6f);
		}
	}

	private void Fire1DGo()
	{
		if (this.Health1D > 0)
		{
			this.Fire1D = true;
		}
	}

	private void Cannon()
	{
		if (this.Health1D > 0 && PlayerPrefs.GetInt("Sound") == 1)
		{
			this.audio.Play();
		}
	}

	private void Fire1DEnd()
	{
		this.Fire1D = false;
	}

	private void LowerCount()
	{
		this.S1D.tag = "Untagged";
	}

	private void ShipDcount()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first kill stores 1.
		PlayerPrefs.SetInt("SniperShips", PlayerPrefs.GetInt("SniperShips") + 1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
	}

	private void InkedCount()
	{
		// The ship is tagged "Inked" rather than cleared, and Ship1D is dropped so that Update
		// passes false to the animator.
		this.S1D.tag = "Inked";
		this.Ship1D = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
