using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The radial image GamePlayController shows while the car stands in the parking square: angle
/// fills from 0 to exactly 1 over FillTime seconds, and the level completes when it reaches 1.
/// </summary>
public class RadialSlider : MonoBehaviour
{
	public static float angle;
	public float FillTime = 2f;

	void OnEnable()
	{
		// angle is static and outlives the scene, so each level, and each showing, starts empty.
		angle = 0;
	}

	void Update()
	{
		angle = Mathf.Min(angle + Time.deltaTime / FillTime, 1);
		GetComponent<Image>().fillAmount = angle;
	}
}
