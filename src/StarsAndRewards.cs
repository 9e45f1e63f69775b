/*
 * On start, hides every star, adds 10 coins per remaining chance to the saved EarnedCoins total,
 * shows that total, then reveals stars one by one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StarsAndRewards : MonoBehaviour
{

	public GameObject[] Stars;
	public Text TotalCoins;

	// Use this for initialization
	void Start()
	{
		for (int i = 0; i < Stars.Length; i++)
		{
			Stars[i].SetActive(false);
		}
		PlayerPrefs.SetInt("EarnedCoins", PlayerPrefs.GetInt("EarnedCoins") + (10 * GamePlayController.Chances));
		PlayerPrefs.Save();
		TotalCoins.text = "" + PlayerPrefs.GetInt("EarnedCoins").ToString();
		StartCoroutine(StartStars());
	}

	IEnumerator StartStars()
	{
		int StarCount = 0;
		// Chances 1–2 give one star, 3–4 two, 5–6 three, anything else none; 4 chances thus earn
		// 40 coins and two stars.
		switch (GamePlayController.Chances)
		{
			case 1:
			case 2:
				StarCount = 1;
				break;
			case 3:
			case 4:
				StarCount = 2;
				break;
			case 5:
			case 6:
				StarCount = 3;
				break;
		}
		for (int i = 0; i < StarCount; i++)
		{
			Stars[i].SetActive(true);
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.5f);
		}
	}
}
