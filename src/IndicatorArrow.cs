using UnityEngine;

public class IndicatorArrow : MonoBehaviour {

	
	public GameObject Target; 

	// Use this for initialization
	void Start () {

		// Points at the object named ParkingSign, which is not the ParkingLevelComplete object
		// used for parking.
		Target = GameObject.Find ("ParkingSign");
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (Target.transform.position);
	}
}
