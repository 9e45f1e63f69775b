using UnityEngine;

public class GUISounds : MonoBehaviour {

	public AudioClip ButtonClick;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Swaps the clip in before playing, replacing what the source had.
	/// </summary>
	public void ButtonClicked()
	{
		GetComponent<AudioSource> ().clip = ButtonClick;
		GetComponent<AudioSource> ().Play ();
	}
}
