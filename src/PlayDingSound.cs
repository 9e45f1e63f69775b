using UnityEngine;

/// <summary>
/// Other scripts set the static flag; the next Update plays the ding once and clears it.
/// </summary>
public class PlayDingSound : MonoBehaviour {

	public AudioSource AudSrc;
	public static bool PlayingDing;

	// Use this for initialization
	void Start () 
	{
		AudSrc = GetComponent<AudioSource> ();
		PlayingDing = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayingDing) 
		{
			PlayDingOnce();
			PlayingDing = false;
		}
	}
	public void PlayDingOnce()
	{
		AudSrc.Play ();
	}
}
