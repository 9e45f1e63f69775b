/*
 * Shows the save-me button once a checkpoint has assigned ResetPoint; ResetPlayerNow then
 * teleports the player there, facing LookAt.
 */
using UnityEngine;

public class ResetPlayer : MonoBehaviour
{
	public Transform ResetPoint;
	public Transform LookAt;
	public GameObject Player;
	public Rigidbody rb;
	public GameObject SaveMeBtn;

	// Use this for initialization
	void Start()
	{
		rb = Player.GetComponent<Rigidbody>();
		SaveMeBtn.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
		if (ResetPoint) { SaveMeBtn.SetActive(true); }
	}

	public void ResetPlayerNow()
	{
		// The body is made kinematic for the move and then returned to dynamic physics.
		rb.isKinematic = true;
		Player.transform.position = ResetPoint.position;
		Player.transform.LookAt(LookAt);
		rb.isKinematic = false;
	}
}
