/*
 * Drives the in-level UI states. Start resets the static gameplay flags and hides every dialogue,
 * Escape or OnPause freezes time behind the pause menu, and OnResume undoes that. OnLevelComplete
 * swaps to a per-level camera, raises the saved unlocked level and shows the success dialogue
 * after two seconds. OnGameOver shows the failure dialogue after three seconds unless success was
 * already set. The stored "level" pref selects both the camera and the next level that
 * OnLevelChange loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CanvasController : MonoBehaviour
{
	public GameObject pauseMenu;
	public GameObject mainCanvas;
	public GameObject GameOverDialogue;
	public GameObject LevelCompleteDialogue;
	public GameObject GamePlayGraphics;
	public GameObject pause_btn;

	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject camera4;
	public GameObject camera5;
	public GameObject camera6;
	public GameObject camera7;
	public GameObject camera8;
	public GameObject camera9;
	public GameObject camera10;
	public GameObject camera11;
	public GameObject camera12;
	public GameObject camera13;
	public GameObject camera14;
	public GameObject camera15;
	public GameObject camera16;
	public GameObject camera17;
	public GameObject camera18;
	public GameObject camera19;
	public GameObject camera20;
	public GameObject camerarc;
	public rotcam rc;

	/// <summary>
	/// Static, so these flags outlive scene reloads; Start sets them back to their playing values
	/// each time a level loads.
	/// </summary>
	public static bool GamePlayEnabled;
	public static bool isPaused = false;
	/// <summary>
	/// Set by OnLevelComplete; a game over arriving afterwards then shows nothing.
	/// </summary>
	bool IsSuccess;
	public int CurrentLevel;

	// Use this for initialization
	void Start()
	{
		camerarc = GameObject.FindWithTag("camrcc");
		GamePlayGraphics.SetActive(true);
		IsSuccess = false;
		GamePlayEnabled = true;
		isPaused = false;
		pauseMenu.SetActive(false);
		GameOverDialogue.SetActive(false);
		LevelCompleteDialogue.SetActive(false);
		// Restores normal time in case the scene was reloaded from the pause menu, where time was
		// left at zero.
		Time.timeScale = 1;
		CurrentLevel = PlayerPrefs.GetInt("level");
	}

	// Update is called once per frame
	void Update()
	{
		// Escape only opens the pause menu; leaving it goes through OnResume.
		if (Input.GetKeyUp(KeyCode.Escape) && !isPaused)
		{
			OnPause();
		}

	}

	public void OnGameOver()
	{
		GamePlayEnabled = false;
		PlayerPrefs.Save();
		StartCoroutine(GameOver());
	}
	IEnumerator GameOver()
	{
		if (!IsSuccess)
		{

			pause_btn.SetActive(false);
			// WaitForSeconds runs on scaled time, so this delay stalls while timeScale is 0.
			yield return new WaitForSeconds(3f);
			GamePlayGraphics.SetActive(false);
			GameOverDialogue.SetActive(true);
		}
	}

	public void OnPause()
	{
		isPaused = true;
		pause_btn.SetActive(false);
		GamePlayGraphics.SetActive(false);
		pauseMenu.SetActive(true);
		GamePlayEnabled = false;
		Debug.Log("pause ads");
		// Freezes physics and scaled-time waits such as the dialogue delays.
		Time.timeScale = 0;
	}
	public void OnResume()
	{
		pause_btn.SetActive(true);
		isPaused = false;
		Time.timeScale = 1;
		pauseMenu.SetActive(false);
		GamePlayGraphics.SetActive(true);
		GamePlayEnabled = true;
	}

	public void OnRetry()
	{
		// Reloads the current scene with the saved level unchanged, so the same level replays.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void OnMainMenu()
	{
		Debug.Log("start ads");
		Application.LoadLevel(1);
	}

	public void OnLevelChange()
	{
		// Example: finishing level 7 stores 8 and reloads this scene, whose Start reads the new
		// value; at level 20 it loads scene index 1 instead, the scene OnMainMenu opens.
		if (CurrentLevel < 20)
		{
			CurrentLevel++;
			PlayerPrefs.SetInt("level", CurrentLevel);
			PlayerPrefs.Save();
			Application.LoadLevel(Application.loadedLevel);
		}
		else
		{
			Application.LoadLevel(1);
		}
	}

	public void OnLevelComplete()
	{
		// Enables the completion camera matching the saved level and, in most branches, hides the
		// camerarc object found in Start; a level outside 1 to 20 enables no camera.
		if (PlayerPrefs.GetInt("level") == 1)
		{
			Debug.Log("level1");
			camera1.SetActive(true);
			camerarc.SetActive(false);

		}
		else if (PlayerPrefs.GetInt("level") == 2)
		{
			Debug.Log("level1");
			camera2.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 3)
		{
			Debug.Log("level1");
			camera3.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 4)
		{
			Debug.Log("level1");
			camera4.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") == 5)
		{
			Debug.Log("level1");
			camera5.SetActive(true);
			camerarc.SetActive(false);

		}
		else if (PlayerPrefs.GetInt("level") == 6)
		{
			Debug.Log("level1");
			camera6.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 7)
		{
			Debug.Log("level1");
			camera7.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 8)
		{
			Debug.Log("level1");
			camera8.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 9)
		{
			Debug.Log("level1");
			camera9.SetActive(true);
			camerarc.SetActive(false);

		}
		else if (PlayerPrefs.GetInt("level") == 10)
		{
			Debug.Log("level1");
			camera10.SetActive(true);
			camerarc.SetActive(false);

		}
		else if (PlayerPrefs.GetInt("level") == 11)
		{
			Debug.Log("level1");
			camera11.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 12)
		{
			Debug.Log("level1");
			camera12.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 13)
		{
			Debug.Log("level1");
			camera13.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 14)
		{
			Debug.Log("level1");
			camera14.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 15)
		{
			Debug.Log("level1");
			camera15.SetActive(true);
			camerarc.SetActive(false);

		}
		else if (PlayerPrefs.GetInt("level") == 16)
		{
			Debug.Log("level1");
			camera16.SetActive(true);
			camerarc.SetActive(false);

		}
		else if (PlayerPrefs.GetInt("level") == 17)
		{
			Debug.Log("level1");
			camera17.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 18)
		{
			Debug.Log("level1");
			camera18.SetActive(true);
			camerarc.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("level") == 19)
		{
			Debug.Log("level1");
			camera19.SetActive(true);
			camerarc.SetActive(false);

		}
		else if (PlayerPrefs.GetInt("level") == 20)
		{
			Debug.Log("level1");
			camera20.SetActive(true);
			camerarc.SetActive(false);
		}


		mainCanvas.SetActive(false);
		GamePlayEnabled = false;
		PlayerPrefs.Save();
		// Only raises the unlocked level, and not once it is 20 or more. Example: CurrentLevel 5
		// with UnlockedLevel 5 stores 6; replaying level 3 afterwards leaves 6.
		if (PlayerPrefs.GetInt("UnlockedLevel") < (CurrentLevel + 1) && PlayerPrefs.GetInt("UnlockedLevel") < 20)
		{
			PlayerPrefs.SetInt("UnlockedLevel", CurrentLevel + 1);
			PlayerPrefs.Save();
		}
		// Set before the dialogue delay so a later OnGameOver skips its failure dialogue.
		IsSuccess = true;
		StartCoroutine(ShowSuccessDialog());
	}

	IEnumerator ShowSuccessDialog()
	{
		yield return new WaitForSeconds(2f);
		GamePlayEnabled = false;
		pause_btn.SetActive(false);
		GamePlayGraphics.SetActive(false);
		LevelCompleteDialogue.SetActive(true);
		Debug.Log("complete ads");
	}
	public void calling()
	{
		// Freezes time without showing a menu or setting isPaused.
		Time.timeScale = 0f;
	}
}
