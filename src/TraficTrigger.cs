/*
 * Activates a traffic vehicle and its path when the player comes within TriggerDistance, and
 * deactivates both once the player is more than 20 units beyond that.
 */
using UnityEngine;

public class TraficTrigger : MonoBehaviour {

	public GameObject PlayerBus;
	public int TriggerDistance;
	public GameObject TriggerVehicle;
	public GameObject PathOfVehicle;

	// Use this for initialization
	void Start ()
	{
		PlayerBus = GameObject.FindGameObjectWithTag ("Player");
		TriggerVehicle.SetActive (false);
		PathOfVehicle.SetActive (false);
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		// The 20-unit gap stops toggling at one edge: with TriggerDistance 30 the vehicle appears
		// at 30 or less and goes only past 50.
		if (Vector3.Distance(PlayerBus.transform.position, transform.position) <= TriggerDistance && !TriggerVehicle.activeSelf)
		{
			PathOfVehicle.SetActive (true);
			TriggerVehicle.SetActive (true);
		}
		else if (Vector3.Distance(PlayerBus.transform.position, transform.position) > TriggerDistance + 20 && TriggerVehicle.activeSelf) 
		{
			TriggerVehicle.SetActive(false);
			PathOfVehicle.SetActive(false);
		}



	}
}
