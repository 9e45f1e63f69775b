/*
 * Sounds the attached alarm for about six seconds after the player hits this car. The collision
 * sets AlarmEnabled, and Update adds frame time until 6, then disables the audio and resets the
 * timer.
 */
using UnityEngine;

public class CarAlarmEnable : MonoBehaviour {

	public bool AlarmEnabled;
	public float time;

	// Use this for initialization
	void Start ()
	{
		AlarmEnabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (AlarmEnabled)
		{
			if (!GetComponent<AudioSource>().enabled)
			{
				GetComponent<AudioSource>().enabled = true;
			}
			if (time < 6)
			{
				time += Time.deltaTime;
			}
			else 
			{
				AlarmEnabled = false;
				GetComponent<AudioSource>().enabled = false;
				time = 0;
			}
		}
	}
	void OnCollisionEnter ( Collision col )
	{
		if (col.gameObject.tag == "PlayerCollider" || col.gameObject.tag == "Player") 
		{
			AlarmEnabled = true;
		}
	}
}
