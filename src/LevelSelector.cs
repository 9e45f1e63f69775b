/*
 * Drives the level select screen. Start unlocks buttons up to the saved level. Choosing a level
 * stores it in the static lvls and loads scene 4 three seconds later. NextPanel and PrevPanel
 * cycle through Panels with wraparound, keeping only the current one active. Ad calls show or hide
 * banner and rectangle ads around these steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour {

    public GameObject[] Locks;
    public Button[] ButtonsAll;
    public GameObject LoadingSign;
	public GameObject time_lvsLocks;

	Vector2 fp;
	Vector2 lp;
	int playerPosInt;
	public ScrollRect scrol;

	int CurrentPanel = 1;
	public GameObject[] Panels;
	public static int lvls;

	// Use this for initialization
	void Start () 
	{
		
		//... enable ads
		AdsManager.Instance.ShowAdmobRect ();

		Time.timeScale = 1;
		// The bound is inclusive, so a saved level of 2 unlocks children 0, 1 and 2; time_lvsLocks
		// needs at least level + 1 children.
		for (int i = 0; i <= PlayerPrefs.GetInt ("level"); i++) {
			time_lvsLocks.transform.GetChild (i).GetComponent<Button> ().interactable = true;
			time_lvsLocks.transform.GetChild (i).transform.GetChild (0).GetComponent<Text> ().enabled = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Goto_Level_X( int Target_Level)
    {
		lvls = Target_Level;
        LoadingSign.SetActive(true);
		AdsManager.Instance.ShowInterstitail ();
		// GoToNextScene is invoked by name, so renaming it breaks this call; the loading sign
		// stays up for the three seconds.
		Invoke ("GoToNextScene", 3f);
		AdsManager.Instance.HideAdmobRect ();
	}
	public void GoToNextScene()
	{
		Application.LoadLevel (4);
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.HideAdmobRect ();
	}
	public void GoToPrevScene()
	{
		Application.LoadLevel(Application.loadedLevel - 1);
		AdsManager.Instance.HideAdmobRect ();
	}
	public void NextPanel()
	{
		// CurrentPanel is 1-based: with three panels it runs 1, 2, 3, then back to 1, and
		// Panels[CurrentPanel - 1] is the one shown.
		if (CurrentPanel < Panels.Length) 
		{
			CurrentPanel++;
		} 
		else 
		{
			CurrentPanel = 1;
		}
		print (CurrentPanel);
		for (int x = 0; x < Panels.Length; x++) 
		{
			if (x == CurrentPanel - 1) 
			{
				Panels [x].SetActive (true);
			}
			else 
			{
				Panels [x].SetActive (false);
			}
		}
	}

	public void PrevPanel()
	{
		if (CurrentPanel > 1) 
		{
			CurrentPanel--;
		} 
		else 
		{
			CurrentPanel = Panels.Length;
		}
		print (CurrentPanel);
		for (int x = 0; x < Panels.Length; x++) 
		{
			if (x == CurrentPanel - 1) 
			{
				Panels [x].SetActive (true);
			}
			else 
			{
				Panels [x].SetActive (false);
			}
		}
	}

}
