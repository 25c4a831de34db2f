/*
 * Spikes one random arm for a second at a time. After 14 s and then every 10 s, RandomSpikes picks
 * an arm from 1 to 8 while ships remain, and EndSpikes clears it a second later. While the numbers
 * match, a 2D collision from that arm's object calls Head.Hit5, unless the Angel or Demon costume
 * is worn. Spikes is sent to the animator every frame.
 */
using UnityEngine;

public class SpikesRandom : MonoBehaviour
	{
	public Head HeadScript;
	public Animator animSpikes;
	/// <summary>
	/// 0 means no spike, and 1 to 8 picks the arm, matched against "Arm1" to "Arm8".
	/// </summary>
	public int Spikes;
	public GameObject Spike;

	void Start ()
		{
		InvokeRepeating ("RandomSpikes", 14, 10);
		}

	void Update ()
		{
		animSpikes.SetInteger ("Spikes", Spikes);     //control value to show spikes
		}

	void OnCollisionEnter2D (Collision2D Col)
		{
		// Each branch needs the arm name, the current spike number and ships remaining. Turning
		// the spike collider off lets only the first matching collision in a round count, until
		// RandomSpikes turns it back on.
		if (Col.gameObject.name == "Arm1" && Spikes == 1 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			// With Angel or Demon worn the spike is still used up, but no hit is sent.
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		else if (Col.gameObject.name == "Arm2" && Spikes == 2 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		else if (Col.gameObject.name == "Arm3" && Spikes == 3 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		else if (Col.gameObject.name == "Arm4" && Spikes == 4 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		else if (Col.gameObject.name == "Arm5" && Spikes == 5 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		else if (Col.gameObject.name == "Arm6" && Spikes == 6 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		else if (Col.gameObject.name == "Arm7" && Spikes == 7 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		else if (Col.gameObject.name == "Arm8" && Spikes == 8 && PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			Spike.collider2D.enabled = false;
			if (PlayerPrefs.GetString ("Costume") != "Angel" && PlayerPrefs.GetString ("Costume") != "Demon")
				{				
				HeadScript.Invoke ("Hit5", 0);
				}
			}
		}

	void RandomSpikes ()
		{
		// Once no ships remain, the spike makes no sound, enables no collider and picks no arm.
		if (PlayerPrefs.GetInt ("ShipNum") > 0)
			{
			if (PlayerPrefs.GetInt ("Sound") == 1)
				{
				audio.Play ();
				}
			Spike.collider2D.enabled = true;
			// Random.Range with ints excludes the upper bound, so 9 gives 1 to 8, one value per
			// arm.
			Spikes = Random.Range (1, 9);     //choose random arm to spike
			// After 1 s the number returns to 0, so later collisions match no branch even while
			// the collider is still on.
			Invoke ("EndSpikes", 1f);
			}
		}

	void EndSpikes ()
		{
		Spikes = 0;
		}
	}
