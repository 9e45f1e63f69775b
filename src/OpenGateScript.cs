using UnityEngine;

public class OpenGateScript : MonoBehaviour {
	
	public GameObject PlayerVehicle;

	// Use this for initialization
	void Start ()
	{
		 // Keeps a handle on the Player tagged vehicle; Update does nothing with it.
		 PlayerVehicle = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
