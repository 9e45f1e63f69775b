/*
 * Spins the object about one chosen local axis by speed degrees every frame, so the turn rate
 * depends on frame rate.
 */
using UnityEngine;

public class RotorsRotate : MonoBehaviour 
{
	public enum RotateAround
	{
		Around_X,
		Around_Y,
		Around_Z,
	};
	
	public float speed;
	public RotateAround Around;

	void Update () 
	{
		switch( Around )
		{
		case RotateAround.Around_X:
			transform.Rotate(speed,0, 0);
			break;
		case RotateAround.Around_Y:
			transform.Rotate(0, speed, 0);
			break;
		case RotateAround.Around_Z:
			transform.Rotate(0,0, speed);
			break;
		}
		
	}
}
