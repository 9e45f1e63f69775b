/*
 * Runs the vehicle store. It survives scene loads as one kept instance and hides buy buttons and
 * prices for cars already bought. It lets the player step through cars with wrap-around and spends
 * the saved "score" coins on purchases. It records the chosen car in the static i, which
 * InstantiateCars reads once scene 3 starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class store : MonoBehaviour {
	/// <summary>
	/// Car choice from 1 to 4, written by buycar1 through buycar4; it stays 0 until one of them is
	/// called.
	/// </summary>
	public static int i;
	static store ins;
	public GameObject[] cars; 
	public GameObject[] panals;
	public GameObject[] buyBtns;
	public GameObject[] prices;
	/// <summary>
	/// Index of the car and panel now shown. NextStoreBtn and PreviousStoreBtn keep it between 0
	/// and cars.Length-1.
	/// </summary>
	public int selectedStoreNo;
    public GameObject notEnoughCoins;
    public AudioSource au;
    public AudioClip btn_sound;
    public Text score;
    // Use this for initialization

    void Awake() {
        // Kept across scene loads; a later load of a scene holding this object replaces the kept
        // instance, whose references point into the scene that was unloaded.
        if (ins) Destroy(ins.gameObject);
        ins = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start () {
        AdsManager.Instance.HideAdmobRect();
        Time.timeScale = 1f;
        // The flags "m4", "mp5" and "ak47" are set by car1, car2 and car3. A value of 1 hides that
        // car's buy button and price.
        if (PlayerPrefs.GetInt("m4") == 1)
            {
                    buyBtns[0].SetActive(false);
			prices [0].SetActive (false);
            }

            if (PlayerPrefs.GetInt("mp5") == 1)
            {
        buyBtns[1].SetActive(false);
			prices [1].SetActive (false);
    }

    if (PlayerPrefs.GetInt("ak47") == 1)
            {
        buyBtns[2].SetActive(false);
			prices [2].SetActive (false);
	
	}


	
	}
	void Update()
    {
        // Refreshes the score text only while the scene named VehicleSelection is loaded, since
        // this object persists into other scenes.
        if (Application.loadedLevelName == "VehicleSelection")
        {
            score.text = PlayerPrefs.GetInt("score").ToString();
        }
    }
    public void buycar1()
    {
		// i and the "c1" flag are written after the load request. InstantiateCars reads both in
		// its Start, which runs after this method returns.
		Application.LoadLevel (3);
        i = 1;
        PlayerPrefs.SetInt("c1", 1);
    }
    public void buycar2()
    {
		Application.LoadLevel (3);
        i = 2;
        PlayerPrefs.SetInt("c2", 1);
    }
    public void buycar3()
    {
		Application.LoadLevel (3);
        i = 3;
        PlayerPrefs.SetInt("c3", 1);
    }
    public void buycar4()
    {
		Application.LoadLevel (3);
        i = 4;
        PlayerPrefs.SetInt("c4", 1);
    }

    public void NextStoreBtn() {
		cars [selectedStoreNo].SetActive (false);
		panals [selectedStoreNo].SetActive (false);
		// With 4 cars, index 3 becomes 4, fails the bound check and wraps to 0.
		selectedStoreNo++;
		if (selectedStoreNo < cars.Length) {
			cars [selectedStoreNo].SetActive (true);
			panals [selectedStoreNo].SetActive (true);
		} 
		else {
			selectedStoreNo = 0;
			cars [selectedStoreNo].SetActive (true);
			panals [selectedStoreNo].SetActive (true);
		}
		
	}

	public void PreviousStoreBtn() {
		cars [selectedStoreNo].SetActive (false);
		panals [selectedStoreNo].SetActive (false);
		// Index 0 becomes -1 and wraps to the last car, cars.Length-1.
		selectedStoreNo--;
		if (selectedStoreNo > -1) {
			cars [selectedStoreNo].SetActive (true);
			panals [selectedStoreNo].SetActive (true);
		} 
		else {
			selectedStoreNo = cars.Length-1;
			cars [selectedStoreNo].SetActive (true);
			panals [selectedStoreNo].SetActive (true);
		}
		
	}


  public  void back()
	{
        Application.LoadLevel(1);
    }
    public void car1()
    {
        // car1 costs 300 coins, car2 600 and car3 900, taken from the saved score; with 450 coins,
        // buying car1 leaves 150. A short balance shows the notice, which no_ hides after 3
        // seconds.
        if(PlayerPrefs.GetInt("score") >=300)
        {
            buyBtns[0].SetActive(false);
            prices[0].SetActive(false);
            PlayerPrefs.SetInt("m4", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 300);

        }
        else
        {
            notEnoughCoins.SetActive(true);
            Invoke("no_", 3f);
        }
    }
    public void car2()
    {
        if (PlayerPrefs.GetInt("score") >= 600)
        {
            buyBtns[1].SetActive(false);
            prices[1].SetActive(false);
            PlayerPrefs.SetInt("mp5", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 600);

        }
        else
        {
            notEnoughCoins.SetActive(true);
            Invoke("no_", 3f);
        }
    }
    public void car3()
    {
        if (PlayerPrefs.GetInt("score") >= 900)
        {
            buyBtns[2].SetActive(false);
            prices[2].SetActive(false);
            PlayerPrefs.SetInt("ak47", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 900);
        }
        else
        {
            notEnoughCoins.SetActive(true);
            Invoke("no_", 3f);
        }
    }
    void no_()
    {
        notEnoughCoins.SetActive(false);
        
	}

    public void Watch()
    {
        // Only starts the rewarded video through AdsManager; this class grants nothing itself.
        AdsManager.Instance.Rewardedvideo();
    }

  
}
