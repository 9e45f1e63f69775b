/*
 * Carries the player on a rotating platform. When the player is within 0.8 units of the centre on
 * x and z and Rotate is off, the car is frozen, parented to the platform and the Rotate animation
 * starts. PlayerMakeActive restores the old parent, scale and physics. IsRotatingPlatform stops
 * GamePlayController from unfreezing the car meanwhile.
 */
using UnityEngine;

public class RotatingPlatform : MonoBehaviour {



	public static bool IsRotatingPlatform = false;
	GameObject MainPlayer;
	Transform PlayerParent;

	// Use this for initialization
	void Start ()
	{
		MainPlayer = GameObject.FindGameObjectWithTag ("Player");
		IsRotatingPlatform = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (CanvasController.GamePlayEnabled)
		{
			// Moving 10 or more units away clears Rotate, letting the platform trigger again.
			if( Vector3.Distance (MainPlayer.transform.position, transform.position) >= 10)
			{
				GetComponent <Animator>().SetBool("Rotate",false);
			}
			if (!MainPlayer.activeSelf) {

				MainPlayer = GameObject.FindGameObjectWithTag ("Player");

			}
			if (!GetComponent<Animator> ().GetBool ("Rotate")) {
				if (MainPlayer.transform.position.x <= (transform.position.x + 0.8)) {
					if (MainPlayer.transform.position.x >= (transform.position.x - 0.8)) {
						if (MainPlayer.transform.position.z <= (transform.position.z + 0.8)) {
							if (MainPlayer.transform.position.z >= (transform.position.z - 0.8)) {
							
								PlayerParent = MainPlayer.transform.parent;
								GetComponent<AudioSource>().PlayDelayed(0.5f);
								MainPlayer.GetComponent<Rigidbody>().isKinematic = true;
								IsRotatingPlatform = true;
								GetComponent<Collider>().enabled = false;
								MainPlayer.transform.parent = gameObject.transform;
								GetComponent <Animator>().SetBool("Rotate",true);
							}
						}
					}
				
				}
				
			
			
			}
		}
	}
	/// <summary>
	/// Relies on the trigger branch in Update having run, since PlayerParent is only set there.
	/// </summary>
	public void PlayerMakeActive()
	{
		MainPlayer.transform.parent  = PlayerParent;
		MainPlayer.transform.localScale = new Vector3 (1, 1, 1);
		GetComponent<Collider>().enabled = true;
		MainPlayer.GetComponent<Rigidbody>().isKinematic = false;
		IsRotatingPlatform = false;
	}

}
