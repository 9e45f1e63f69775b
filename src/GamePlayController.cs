/*
 * Runs the level's win and loss rules through static state shared with other scripts. Until
 * success, each frame checks whether the player is within 0.8 units of ParkingLevelComplete on x
 * and z. If so it sets IsRedialShow, swaps the level's d object for its effects object, hides the
 * canvas, shows RedialImage and freezes the car. When RadialSlider.angle reaches 1 the level is
 * reported complete. Separately, Chances reaching zero ends the game, and the pause flag freezes
 * or unfreezes the car's rigidbody.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour {

	/// <summary>
	/// These are static, so they outlive a scene. Start resets all but RequiredTargets and Targets,
	/// so a reload begins with six chances and no success or failure.
	/// </summary>
	public static int RequiredTargets=0;
	public static int TargetsReached=0;
	public static GameObject[] Targets;
    /// <summary>
    /// HurdlesCollisionScript and VehicleCollision each lower this by one per counted hit. At zero
    /// or below, Update calls OnGameOver.
    /// </summary>
    public static int Chances = 6;
    public static bool isSuccess = false;
	public static bool isFailed = false;
	public static bool IsRedialShow = false;
    public GameObject RedialImage;
    public CanvasController MainCanvas;
    public GameObject MainPlayer;
	public GameObject parkingSign;
	public GameObject mainCanvas;
    public GameObject effects1;
    public GameObject effects2;
	public GameObject effects3;
	public GameObject effects4;
	public GameObject effects5;
	public GameObject effects6;
	public GameObject effects7;
	public GameObject effects8;
	public GameObject effects9;
	public GameObject effects10;
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	public GameObject d5;
	public GameObject d6;
	public GameObject d7;
	public GameObject d8;
	public GameObject d9;
	public GameObject d10;


    // Use this for initialization
    void Start ()
	{
		TargetsReached = 0;
        Chances = 6;
        isSuccess = false;
		isFailed = false;
		IsRedialShow = false;
		MainPlayer = GameObject.FindGameObjectWithTag ("Player");
		// If no object has this name, parkingSign is null and the whole parking and completion
		// block in Update is skipped.
		parkingSign = GameObject.Find ("ParkingLevelComplete");
        RedialImage.SetActive (false);

    }
	
	// Update is called once per frame
	void Update ()
	{
		if (!isSuccess) {
			if (parkingSign) 
			{ 
				// Square zone test that ignores height: with the sign at x 10, a car at x 9.2
				// through 10.8 passes, and z is checked the same way.
				if (MainPlayer.transform.position.x <= (parkingSign.transform.position.x + 0.8)) {
					if (MainPlayer.transform.position.x >= (parkingSign.transform.position.x - 0.8)) {
						if (MainPlayer.transform.position.z <= (parkingSign.transform.position.z + 0.8)) {
							if (MainPlayer.transform.position.z >= (parkingSign.transform.position.z - 0.8)) {

								IsRedialShow = true;
								// The saved level number picks which of the ten d and effects
								// pairs to switch. Any other number still sets IsRedialShow but
								// changes nothing visible and does not freeze the car here.
								if (PlayerPrefs.GetInt ("level") == (1)) {
									Debug.Log ("yes");
									d1.SetActive (false);
									effects1.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (2)) {
									Debug.Log ("level1");
									d2.SetActive (false);
									effects2.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}


								if (PlayerPrefs.GetInt ("level") == (3)) {
									Debug.Log ("level1");
									d3.SetActive (false);
									effects3.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (4)) {
									Debug.Log ("level1");
									d4.SetActive (false);
									effects4.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (5)) {
									Debug.Log ("level1");
									d5.SetActive (false);
									effects5.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (6)) {
									Debug.Log ("level1");
									d6.SetActive (false);
									effects6.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (7)) {
									Debug.Log ("level1");
									d7.SetActive (false);
									effects7.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (8)) {
									Debug.Log ("level1");
									d8.SetActive (false);
									effects8.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (9)) {
									Debug.Log ("level1");
									d9.SetActive (false);
									effects9.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}

								if (PlayerPrefs.GetInt ("level") == (10)) {
									Debug.Log ("level1");
									d10.SetActive (false);
									effects10.SetActive (true);
									mainCanvas.SetActive (false);
									Debug.Log ("devtester");
									RedialImage.SetActive (true);
									MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
								}
							}
						}
					}
				
				}

				// Completion waits for the radial slider to equal exactly 1, and sits inside the
				// parkingSign check, so a scene without that object never completes here.
				if (RadialSlider.angle == 1) {
					RedialImage.SetActive (false);
					MainCanvas.OnLevelComplete ();
					isSuccess = true;
						
				}
			}
		}

		// isFailed makes OnGameOver fire once, although Chances stays at or below zero afterwards.
		if (!isFailed) {
			if (Chances <= 0) {
				MainCanvas.OnGameOver ();
				isFailed = true;
			}
		}
		// While paused, the car is made kinematic on any frame it is not already.
		if (CanvasController.isPaused) {
			if (!MainPlayer.GetComponent<Rigidbody> ().isKinematic) {
				MainPlayer.GetComponent<Rigidbody> ().isKinematic = true;
			}
		} else {
			if (MainPlayer.GetComponent<Rigidbody> ().isKinematic) {
				// Unpausing must not unfreeze a failed car, a parked one or one riding a rotating
				// platform, which keeps it kinematic on purpose.
				if (!isFailed && !IsRedialShow && !RotatingPlatform.IsRotatingPlatform) {
					MainPlayer.GetComponent<Rigidbody> ().isKinematic = false;
				}
			}
		}



	}
}
