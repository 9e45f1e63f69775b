/*
 * Takes one chance and vibrates when the player hits this hurdle, then turns off the shared
 * collision flag so further hits are ignored until it resets.
 */
using UnityEngine;

public class HurdlesCollisionScript : MonoBehaviour {

	void OnCollisionEnter ( Collision col )
	{
		if (CollisionEnablingScript.CollisionEnabled)
		{
			if (col.gameObject.tag == "PlayerCollider" || col.gameObject.tag == "Player") 
			{
				CollisionEnablingScript.CollisionEnabled = false;
				GamePlayController.Chances--;
				Handheld.Vibrate ();
			}
		}
	}
}
