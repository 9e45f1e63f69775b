/*
 * Respawns the player vehicle at whichever of the first two resetPositions is nearer, and jumps
 * the spline mover to a matching waypoint. Start finds the spline mover and picks the vehicle by
 * the saved VehicleType. resetPosition then measures distances, pauses the spline, jumps it and
 * resumes it three seconds later through startdino.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ResetPos7 : MonoBehaviour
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
		// VehicleType 1 to 5 selects a scene object by name; any other value keeps the
		// Inspector-assigned bike.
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
		// Strict less-than keeps index 0 on a tie. Example: distances 40 and 25 pick index 1, so
		// the spline goes to waypoint 30.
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
		// Cancels any pending startdino, so repeated resets restart the three-second delay instead
		// of resuming early.
		StopAllCoroutines();
		sp.Pause(0f);
		if (resetPos == 0)
		{
			Debug.Log("dinossssssssssssssssssssssssssssssssssssssss");
			sp.GoToWaypoint(11);
			StartCoroutine(startdino());
		}

		else if (resetPos == 1)
		{
			sp.GoToWaypoint(30);
			StartCoroutine(startdino());
		}
		else if (resetPos == 2)
		{
			sp.GoToWaypoint(45);
			StartCoroutine(startdino());
		}
		else if (resetPos == 3)
		{
			sp.GoToWaypoint(70);
			StartCoroutine(startdino());
		}




		print("Reset Position: " + resetPos);
		// Places the vehicle 3 units above the chosen point with that point's rotation.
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
