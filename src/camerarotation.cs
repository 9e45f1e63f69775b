using UnityEngine;

public class camerarotation : MonoBehaviour {

	public GameObject target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits the target at 20 degrees per second around world up.
		transform.RotateAround (target.transform.position, Vector3.up, 20 * Time.deltaTime);
	}
}
