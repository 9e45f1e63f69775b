using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ads across scenes: the AdMob banner, rectangle and interstitial, Unity Ads videos,
/// and the Audience Network banner through AdViewScene.
/// </summary>
public class AdsManager : MonoBehaviour
{
	static AdsManager instance;
	public string FbBannerID;
	public string FbRectID;
	public string FbInterstitialID;
	BannerView banner;
	BannerView rect;
	InterstitialAd interstitial;

	/// <summary>
	/// Made on first use, whichever script asks first, and kept across scene loads.
	/// </summary>
	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject holder = new GameObject("AdsManager");
				DontDestroyOnLoad(holder);
				// Holds the Audience Network banner for scenes without an AdViewScene of their own.
				holder.AddComponent<AdViewScene>();
				instance = holder.AddComponent<AdsManager>();
			}
			return instance;
		}
	}

	// An ad that adInitialize has not set up yet is skipped.
	public void initAdmobBanner(string id)
	{
		banner = new BannerView(id, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
	}

	public void showBanner()
	{
		banner?.Show();
	}

	public void hideBanner()
	{
		banner?.Hide();
	}

	public void initAdmobInterstitial(string id)
	{
		interstitial = new InterstitialAd(id);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowInterstitail()
	{
		interstitial?.Show();
	}

	public void InitAdmobRect(string id)
	{
		rect = new BannerView(id, AdSize.MediumRectangle, AdPosition.Center);
		rect.LoadAd(new AdRequest());
	}

	public void ShowAdmobRect()
	{
		rect?.Show();
	}

	public void HideAdmobRect()
	{
		rect?.Hide();
	}

	public void InitUnityadd(string gameId, bool testMode)
	{
		Advertisement.Initialize(gameId, testMode);
	}

	public void showUnityAdmob()
	{
		Advertisement.Show("video");
	}

	public void Rewardedvideo()
	{
		Advertisement.Show("rewardedVideo");
	}

	public void ShowFbBanner()
	{
		// A scene's AdViewScene goes with its scene; this object's own one takes over then.
		if (!AdViewScene.Instance)
		{
			AdViewScene.Instance = GetComponent<AdViewScene>();
		}
		AdViewScene.Instance.LoadBanner(FbBannerID);
	}

	public void HideFbBanner()
	{
		if (AdViewScene.Instance)
		{
			AdViewScene.Instance.HideBanner();
		}
	}
}
