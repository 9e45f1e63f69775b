/*
 * Marks one ring in an ordered course. Each frame it shows itself only while not yet reached and
 * no more than eight rings ahead of the last one reached. It takes the NextRing material when it
 * is next in line. Passing through it in order plays a ding, advances TargetsReached, adds one to
 * EarnedItems and deactivates the ring.
 */
using UnityEngine;

public class RingScript : MonoBehaviour {


	public int SerialNumber;
	public bool IsInverted;
	bool isReached;
	Material NormalRing;
	Material CurrentRing;
	public Camera MainCamera;
	public GUIStyle Label;
	Font Myfont;

	// Use this for initialization
	void Start ()
	{
		NormalRing =  Resources.Load ("Materials/RingNormal") as Material;
		CurrentRing = Resources.Load ("Materials/NextRing") as Material;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (IsInverted && GamePlayController.RequiredTargets > 0) 
		{
			// An inverted ring renumbers itself once RequiredTargets is known: with 10 targets,
			// ring 1 becomes 10 and ring 10 becomes 1.
			SerialNumber = GamePlayController.RequiredTargets - SerialNumber + 1;
			IsInverted = false;
		}


		if (SerialNumber <= GamePlayController.TargetsReached + 8 && !isReached) 
		{
			gameObject.GetComponent<Renderer> ().enabled = true;
		} 
		else 
		{
			gameObject.GetComponent<Renderer> ().enabled = false;
		}


		if (SerialNumber == GamePlayController.TargetsReached + 1) 
		{
			GetComponent<Renderer>().material = CurrentRing;
			
		} else 
		{
			GetComponent<Renderer>().material = NormalRing;
		}
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag.Contains ("PlayerCollider") && !isReached && SerialNumber == GamePlayController.TargetsReached + 1) 
		{
			isReached = true;
			PlayDingSound.PlayingDing = true;
			GamePlayController.TargetsReached++;
			PlayerPrefs.SetInt ("EarnedItems", PlayerPrefs.GetInt ("EarnedItems") + 1);
			gameObject.SetActive(false);
		}
	}
}
