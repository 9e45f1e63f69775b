/*
 * At start, sets ambient lighting intensity to 0.3 and turns fog on.
 */
using UnityEngine;

public class GameAppearanceOveride : MonoBehaviour
{
	public Material SkyBox;
	// Use this for initialization
	void Start()
	{
		RenderSettings.ambientIntensity = 0.3f;
		RenderSettings.fog = true;
	}
}
