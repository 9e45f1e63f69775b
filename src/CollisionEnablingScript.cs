using UnityEngine;

/// <summary>
/// Shared grace period: after one counted hit, more hits are ignored for about 3 seconds.
/// </summary>
public class CollisionEnablingScript : MonoBehaviour {

	public static bool CollisionEnabled;
	private float time;
	// Use this for initialization
	void Start ()
	{
		// Static, so reset on load in case a level ended inside the grace period.
		CollisionEnabled = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!CollisionEnabled)
		{
			if (time < 3)
			{
				time += Time.deltaTime;
			}
			else 
			{
				CollisionEnabled = true;
				time = 0;
			}
		}
	}
}
