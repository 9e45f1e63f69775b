/*
 * Drops a rock once the player comes within Distance. Gravity and the collider switch on, and a
 * coroutine enables the sound for five seconds.
 */
using UnityEngine;
using System.Collections;

public class RockFallingScript : MonoBehaviour {

	public GameObject PlayerVehicle;
	public int Distance;

	// Use this for initialization
	void Start ()
	{
		PlayerVehicle = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( Vector3.Distance (transform.position,PlayerVehicle.transform.position) < Distance)
		{
			GetComponent<Rigidbody> ().useGravity = true;
			GetComponent<Collider> ().enabled = true;
			// The distance test stays true while the player is near, so a new coroutine starts on
			// every such frame.
			StartCoroutine( PlaySound () );
		}
	}
	IEnumerator PlaySound()
	{
		GetComponent<AudioSource> ().enabled = true;
		yield return new WaitForSeconds (5);
		GetComponent<AudioSource> ().enabled = false;
	}
}
