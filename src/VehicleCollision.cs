/*
 * Reports game over once when the car enters a GameOver trigger. When the collision flag is on,
 * hitting a traffic car takes one chance, vibrates the device and shows the spark effect.
 */
using UnityEngine;

public class VehicleCollision : MonoBehaviour {


	public GameObject MainCanvas;
    public GameObject spark;
    bool IsGameOver;

	// Use this for initialization
	void Start () 
	{
		MainCanvas = GameObject.Find ("RCCCanvas");
	}
	void OnTriggerEnter ( Collider col )
	{
		if (col.gameObject.tag == "GameOver" && !IsGameOver) 
		{
			MainCanvas.GetComponent<CanvasController>().OnGameOver();
			IsGameOver = true;
		}
	}
	void OnCollisionEnter ( Collision col )
	{
		if (col.gameObject.tag == "TrafficCar" && CollisionEnablingScript.CollisionEnabled) 
		{
			CollisionEnablingScript.CollisionEnabled = false;
			GamePlayController.Chances--;
			Handheld.Vibrate ();
            spark.SetActive(true);
        }
	}
}
