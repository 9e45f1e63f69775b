/*
 * Returns the player vehicle to the closer of the first two resetPositions and sends the spline
 * mover to that point's waypoint. Start gets the spline mover and finds the vehicle named for the
 * saved VehicleType. resetPosition compares distances, pauses the spline, jumps it and has
 * startdino resume it three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ResetPos9 : MonoBehaviour
{

	public GameObject bike;
	public GameObject dinos;
	public GameObject[] resetPositions;
	public SWS.splineMove sp;

	public float[] ResetDist;
	int resetPos;
	float minDist;

	Transform temPos;
	// Use this for initialization
	void Start()
	{
		sp = FindObjectOfType<SWS.splineMove>();
		dinos = GameObject.FindWithTag("Dino");
		// Only values 1 to 5 replace bike; other values keep the Inspector reference.
		if (PlayerPrefs.GetInt("VehicleType") == 1)
		{
			bike = GameObject.Find("Player_Camaro");
		}
		else if (PlayerPrefs.GetInt("VehicleType") == 2)
		{
			bike = GameObject.Find("Player_Cruiser");
		}
		else if (PlayerPrefs.GetInt("VehicleType") == 3)
		{
			bike = GameObject.Find("Player_Mercedez");
		}
		else if (PlayerPrefs.GetInt("VehicleType") == 4)
		{
			bike = GameObject.Find("Player_Jeep");
		}
		else if (PlayerPrefs.GetInt("VehicleType") == 5)
		{
			bike = GameObject.Find("Player_Hummer");
		}

		ResetDist = new float[2];

		for (int i = 0; i < 2; i++)
		{
			Debug.Log("Creating enemy number: " + i);
		}

		for (int i = 0; i < 2; i++)
		{
			print("Dist" + i + " " + ResetDist[i]);
		}
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void resetPosition()
	{
		for (int i = 0; i < 2; i++)
		{
			print("Dist" + i + " " + ResetDist[i]);
			ResetDist[i] = Vector3.Distance(resetPositions[i].gameObject.transform.position, bike.transform.position);
		}

		minDist = ResetDist[0];
		resetPos = 0;
		// Only a strictly smaller distance switches to index 1. Example: distances 50 and 20
		// choose index 1, giving waypoint 121; index 0 gives waypoint 10.
		for (int i = 1; i < 2; i++)
		{
			if (ResetDist[i] < minDist)
			{
				minDist = ResetDist[i];
				print("Min Dist: " + minDist);
				resetPos = i;
				Debug.Log(resetPos);
			}
		}
		// Drops a pending resume, so back-to-back resets each wait the full three seconds.
		StopAllCoroutines();
		sp.Pause(0f);
		if (resetPos == 0)
		{
			Debug.Log("dinossssssssssssssssssssssssssssssssssssssss");
			sp.GoToWaypoint(10);
			StartCoroutine(startdino());
		}

		else if (resetPos == 1)
		{
			sp.GoToWaypoint(121);
			StartCoroutine(startdino());
		}




		print("Reset Position: " + resetPos);
		// Lifts the vehicle 3 units above the chosen point and copies its rotation.
		bike.transform.position = resetPositions[resetPos].transform.position + new Vector3(0, 3f, 0);
		bike.transform.rotation = resetPositions[resetPos].transform.rotation;

	}

	public void check()
	{
		bike.transform.position = bike.transform.position + new Vector3(5, 10, 0);
	}
	IEnumerator startdino()
	{
		yield return new WaitForSeconds(3);
		sp.Resume();
	}

}
