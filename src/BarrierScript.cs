/*
 * Opens the gate animation when anything whose tag contains "Player" (PlayerCollider included)
 * enters the trigger, and closes it when such an object leaves. Each change plays the attached
 * sound half a second later.
 */
using UnityEngine;

public class BarrierScript : MonoBehaviour {


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnTriggerEnter ( Collider col )
	{
		if (col.gameObject.tag.Contains("Player") && !GetComponent<Animator>().GetBool("OpenGate"))
		{
			GetComponent<Animator>().SetBool("OpenGate", true);
			GetComponent<AudioSource>().PlayDelayed(0.5f);
		}
	}
	void OnTriggerExit ( Collider col2 )
	{
		if(col2.gameObject.tag.Contains("Player") && GetComponent<Animator>().GetBool("OpenGate"))
		{
			GetComponent<Animator>().SetBool("OpenGate", false);
			GetComponent<AudioSource>().PlayDelayed(0.5f);
		}
	}
}
