/*
 * Cycles a shared control-scheme label through Buttons, Steering and Tilt on each ChangeControls
 * call, starting from Buttons whenever Start runs.
 */
using UnityEngine;

public class ChangeSteerType : MonoBehaviour
{
	public static string ControlType;
	int Type;
	// Use this for initialization
	void Start()
	{
		ControlType = "Buttons";
		Type = 1;
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void ChangeControls()
	{
		// After 3 the counter wraps back to 1.
		Type = (Type < 3) ? Type += 1 : 1;
		switch (Type)
		{
			case 1:
				ControlType = "Buttons";
				break;
			case 2:
				ControlType = "Steering";
				break;
			case 3:
				ControlType = "Tilt";
				break;
			default:
				ControlType = "Buttons";
				break;
		}
	}
}
