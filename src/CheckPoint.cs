/*
 * When a Player-tagged collider enters this trigger, registers this transform as the ResetPlayer
 * respawn point, facing LookAt1 for levels up to 3 and LookAt2 otherwise.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
	public GameObject MainCanvas;
	public Transform LookAt1;
	public Transform LookAt2;
	void Update()
	{

	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			MainCanvas.GetComponent<ResetPlayer>().ResetPoint = transform;
			if (PlayerPrefs.GetInt("level") <= 3)
				MainCanvas.GetComponent<ResetPlayer>().LookAt = LookAt1;
			else
				MainCanvas.GetComponent<ResetPlayer>().LookAt = LookAt2;
		}
	}
}
