/*
 * Runs a level. On start it nearly freezes time and activates the level object picked by
 * LevelSelector.lvls. Each frame it moves a newly found Player to that level's spawn point, shows
 * count as the score, and turns the iswin and isLevelFail flags into win and fail screens; other
 * scripts set these flags through the static ins. Buttons call the remaining methods to pause,
 * resume, reload scenes, pick a steering mode and record progress. main_ is read by index: 0 shows
 * on win, 1 on fail, 2 on pause.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameController : MonoBehaviour {
    public GameObject parkImag;
	public static gameController ins;
	public GameObject player;
	public GameObject main_cam;
	public GameObject ui;
	public GameObject[] pos;
	public GameObject[] lvls;
	public GameObject[] main_;
	public bool isLevelFail;
	public bool iswin;
	public GameObject arrows;
	public GameObject steering ;
	public GameObject tilt;
	public GameObject info;
    public Text score;
    public int count;

    void Start()
    {
        AdsManager.Instance.HideAdmobRect();
        ins = this;
        count = 0;
        isLevelFail = false;
        iswin = false;

        // A scale of 0.01 runs play at a hundredth of normal speed until close_info, resume or
        // restart set it back to 1.
        Time.timeScale = 0.01f;
        // LevelSelector.lvls is 1-based: level 3 turns on lvls[2], and the same index picks the
        // spawn point in pos.
        lvls[LevelSelector.lvls - 1].SetActive(true);
    }

    // Update is called once per frame
    void Update () {
		if (iswin) {
			win ();
		}
		if (isLevelFail == true) {
            fail();
		}
		// Runs on the first frame and again whenever the player object is gone. A car that
		// InstantiateCars spawned at the origin is moved onto the level's spawn point.
		if (player == null) {
			player = GameObject.FindWithTag ("Player");
            player.transform.position = pos[LevelSelector.lvls - 1].transform.position;
            player.transform.rotation = pos[LevelSelector.lvls - 1].transform.rotation;
        }
        score.text = count.ToString();
    }
	public void win()
    {
        // Shows main_[0] and hides every other screen. The ads, the 50-point reward and the
        // progress save run only when main_[0] was hidden, so a repeated call while it is shown
        // adds no second 50.
        for (int i = 0; i < main_.Length; i++) {
			if (i == 0) {
				if (main_ [i].activeSelf == false) {
                    AdsManager.Instance.ShowAdmobRect();
                    AdsManager.Instance.showUnityAdmob();
                    main_ [i].SetActive (true);
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 50);
                    count = count + 50;
					complete ();
                    AdsManager.Instance.ShowFbBanner();
                }
            }
			else {
				main_ [i].SetActive (false);
			}
		}
		// Time nearly stops behind the screen, at a thousandth of normal speed. Clearing iswin
		// keeps Update from calling win again next frame.
		Time.timeScale = 0.001f;
		iswin = false;
	}
	public void fail()
	{
		// Same pattern as win but with main_[1]: no score is awarded, and the flag reset below
		// stops Update from repeating the call.
		for (int i = 0; i < main_.Length; i++) {
			if (i == 1) {
				if (main_ [i].activeSelf == false) {
                    AdsManager.Instance.ShowAdmobRect();
                    AdsManager.Instance.showUnityAdmob();
                    main_ [i].SetActive (true);
                    AdsManager.Instance.ShowFbBanner();

                }
            }
			else {
				main_ [i].SetActive (false);
			}
		}
		isLevelFail = false;
		Time.timeScale = 0.001f;
	}
	public void home()
	{
        // Loads the scene at build index 1, the same index store.back loads.
        Application.LoadLevel(1);
        AdsManager.Instance.HideAdmobRect();
        AdsManager.Instance.HideFbBanner();

    }
	/// <summary>
	/// main_[2] is the pause screen; resume hides it and restores normal time.
	/// </summary>
	public void pause()
	{
        AdsManager.Instance.ShowAdmobRect();
        AdsManager.Instance.showUnityAdmob();
        Time.timeScale = 0.001f;
        main_[2].SetActive(true);
        AdsManager.Instance.ShowFbBanner();
    }
	public void resume()
	{
        AdsManager.Instance.showBanner();
        AdsManager.Instance.HideAdmobRect();

		Time.timeScale = 1f;
		main_[2].SetActive(false);
        AdsManager.Instance.HideFbBanner();
    }
	public void restart()
	{
        AdsManager.Instance.showBanner();
        AdsManager.Instance.HideAdmobRect();

        Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevel);
        AdsManager.Instance.HideFbBanner();

    }
    public void nextlevel()
    {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideAdmobRect();

        // Loads build index 3, the same scene the store's buy methods load.
        Application.LoadLevel(3);
        AdsManager.Instance.HideFbBanner();

    }

    public void level_complete()
    {
    }

    /// <summary>
    /// Each of the three steering methods sets RCC's two steering flags and leaves exactly one of
    /// arrows, steering and tilt active.
    /// </summary>
    public void arrows_()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        arrows.SetActive(false);
        steering.SetActive(false);
        tilt.SetActive(true);
    }
    public void steering_()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        arrows.SetActive(true);
        steering.SetActive(false);
        tilt.SetActive(false);
    }
    public void Accelorometer()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;

        arrows.SetActive(false);
        steering.SetActive(true);
        tilt.SetActive(false);
    }
    public void close_info()
    {
        Time.timeScale = 1;
        info.SetActive(false);
        ui.SetActive(true);
    }

    public void complete()
    {
        // Keeps the highest level reached. With a saved 4, finishing level 5 stores 5, while
        // finishing level 2 leaves 4.
        if (LevelSelector.lvls >= PlayerPrefs.GetInt("level"))
        {
            PlayerPrefs.SetInt("level", LevelSelector.lvls);
        }
    }

}
