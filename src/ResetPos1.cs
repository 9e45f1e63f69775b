/*
 * Nudges the vehicle on request and holds a delayed resume: startdino waits three seconds of game
 * time, then calls Resume on sp.
 */
using UnityEngine;
using System.Collections;

public class ResetPos1 : MonoBehaviour {
    public GameObject bike;
    public GameObject dinos;
    public GameObject[] resetPositions;
    public SWS.splineMove sp;
    public float[] ResetDist;
    private int resetPos;
    private float minDist;
    private Transform temPos;
	void Start () {
       
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    //Resetting position
    public void check() {
       
        // Shifts the vehicle 5 units on x and 10 units upward from where it currently stands.
        bike.transform.position = bike.transform.position + new Vector3(5, 10, 0);

    }

    IEnumerator startdino() {
        yield return new WaitForSeconds(3);
        sp.Resume();
    }

}
