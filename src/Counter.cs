/*
 * Each frame, counts objects tagged Ship, saves that count to PlayerPrefs and feeds it to
 * animCount.
 */
using UnityEngine;

public class Counter : MonoBehaviour 
{
		public GameObject Count;
		public Animator animCount;
		void Start () 
	{
		
	}
	void Update ()
	{
		PlayerPrefs.SetInt ("ShipNum", GameObject.FindGameObjectsWithTag ("Ship").Length);
		animCount.SetInteger("ShipNum", PlayerPrefs.GetInt("ShipNum"));
	}
}
