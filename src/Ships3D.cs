/*
 * Runs one ship's life from launch to removal. Ship3DGo arms the ship and schedules its firing and
 * its repeating cannon sound, and Update copies the Ship3D and Fire3D flags into two animators.
 * OnCollisionEnter2D ends the ship on contact with an object named "Arm3" (smashed) or "Nuke"
 * (inked). Either ending freezes the animation, blinks the sprite through timed Invoke calls, and
 * then updates PlayerPrefs counters and the tag. The delayed callbacks check Health3D and
 * animShip3D.speed to tell whether the ship still counts as alive.
 */
using UnityEngine;

public class Ships3D : MonoBehaviour
{
	public Animator animShip3D;

	public Animator animFire3D;

	public Swipe Arm3;

	public GameObject S3D;

	public bool Ship3D;

	public bool Fire3D;

	public int Health3D;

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
		// The flags are pushed each frame, so any method changes the animation just by setting a
		// field.
		this.animShip3D.SetBool("Ship3D", this.Ship3D);
		this.animFire3D.SetBool("Fire3D", this.Fire3D);
	}

	public void Ship3DGo()
	{
		// Undoes what a smash or ink left behind: zero health, frozen animation, red or black tint
		// and a disabled collider.
		this.Ship3D = true;
		this.Health3D = 1;
		this.animShip3D.speed = 1f;
		this.S3D.renderer.material.color = Color.white;
		this.S3D.collider2D.enabled = true;
		// Fire3DGo rechecks Health3D after four seconds, so a ship destroyed before then never
		// fires.
		base.Invoke("Fire3DGo", 4f);
		// The repeating Cannon call is cancelled in Ship3DEnd; it stays silent once Health3D is
		// zero.
		base.CancelInvoke("Cannon");
		// The sound plays at 4 s and then every 1.96 s: 4, 5.96, 7.92 and so on.
		base.InvokeRepeating("Cannon", 4f, 1.96f);
	}

	public void Ship3DEnd()
	{
		this.Ship3D = false;
		base.CancelInvoke("Cannon");
		// The tag is cleared 0.1 s after the flag drops.
		base.Invoke("LowerCount", 0.1f);
	}

	public void Ship3DHit1()
	{
		this.S3D.collider2D.enabled = false;
		this.S3D.renderer.material.color = Color.red;
	}

	public void Ship3DHit2()
	{
		this.S3D.collider2D.enabled = true;
		this.S3D.renderer.material.color = Color.white;
	}

	public void Ship3DDead1()
	{
		this.S3D.renderer.enabled = false;
	}

	public void Ship3DDead2()
	{
		this.S3D.renderer.material.color = Color.red;
		this.S3D.renderer.enabled = true;
	}

	public void Ship3DInked1()
	{
		this.S3D.collider2D.enabled = false;
		this.S3D.renderer.enabled = false;
	}

	public void Ship3DInked2()
	{
		this.S3D.renderer.material.color = Color.black;
		this.S3D.renderer.enabled = true;
	}

	public void OnCollisionEnter2D(Collision2D Col)
	{
		// The Health3D check lets only the first Arm3 contact count, because the smash sets it to
		// zero.
		if (Col.gameObject.name == "Arm3" && this.Health3D > 0)
		{
			this.Health3D = 0;
			// A speed of zero freezes the ship and also disables the Nuke branch, which requires a
			// speed of 1.
			this.animShip3D.speed = 0f;
			this.Fire3D = false;
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Smashed.Play();
			}
			// Dead1 and Dead2 alternate every 0.1 s, hiding the ship and showing it red three
			// times; it is left red at 0.5 s and then counted and ended at 0.6 s.
			base.Invoke("Ship3DDead1", 0f);
			base.Invoke("Ship3DDead2", 0.1f);
			base.Invoke("Ship3DDead1", 0.2f);
			base.Invoke("Ship3DDead2", 0.3f);
			base.Invoke("Ship3DDead1", 0.4f);
			base.Invoke("Ship3DDead2", 0.5f);
			base.Invoke("ShipDcount", 0.6f);
			base.Invoke("Ship3DEnd", 0.6f);
		}
		// Ink leaves Health3D at zero, which also mutes Cannon and stops Fire3DGo from firing.
		if (Col.gameObject.name == "Nuke" && this.animShip3D.speed == 1f && this.Ship3D)
		{
			this.Health3D = 0;
			this.animShip3D.speed = 0f;
			this.Fire3D = false;
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.Inked.Play();
			}
			// The blink timing matches the smash, but the collider is switched off and the ship
			// ends black; InkedCount at 0.6 s finishes this path.
			base.Invoke("Ship3DInked1", 0f);
			base.Invoke("Ship3DInked2", 0.1f);
			base.Invoke("Ship3DInked1", 0.2f);
			base.Invoke("Ship3DInked2", 0.3f);
			base.Invoke("Ship3DInked1", 0.4f);
			base.Invoke("Ship3DInked2", 0.5f);
			base.Invoke("InkedCount", 0.6f);
		}
	}

	private void Fire3DGo()
	{
		if (this.Health3D > 0)
		{
			this.Fire3D = true;
		}
	}

	private void Cannon()
	{
		if (this.Health3D > 0 && PlayerPrefs.GetInt("Sound") == 1)
		{
			this.audio.Play();
		}
	}

	private void Fire3DEnd()
	{
		this.Fire3D = false;
	}

	private void LowerCount()
	{
		this.S3D.tag = "Untagged";
	}

	private void ShipDcount()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first kill stores 1.
		PlayerPrefs.SetInt("SniperShips", PlayerPrefs.GetInt("SniperShips") + 1);
		PlayerPrefs.SetInt("ShipCount", PlayerPrefs.GetInt("ShipCount") + 1);
	}

	private void InkedCount()
	{
		// The ship is tagged "Inked" rather than cleared, and Ship3D is dropped so that Update
		// sends false to the animator.
		this.S3D.tag = "Inked";
		this.Ship3D = false;
		PlayerPrefs.SetInt("InkCount", PlayerPrefs.GetInt("InkCount") + 1);
	}
}
