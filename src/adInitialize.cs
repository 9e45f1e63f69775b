/*
 * Runs once in Awake: restores normal time scale, optionally replaces the inspector ad IDs with
 * fixed test IDs, then initialises the Google Mobile Ads SDK and hands each ID to the shared
 * AdsManager instance.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class adInitialize : MonoBehaviour
{

	[SerializeField]
	public string AppID;
	[SerializeField]
	public string BannerId;
	[SerializeField]
	public string AdmobRect;
	[SerializeField]
	public string InterstitialId;
	[SerializeField]
	public string unityid;
	[SerializeField]
	public string admobRewardedVideo; 


	[SerializeField]
	public string FbBanner;
	[SerializeField]
	public string FbRect;
	[SerializeField]
	public string FbInterstitial;


	public bool Test_ads;

	void Awake(){
        Time.timeScale = 1;
		// The overwrite happens before any call below reads these fields, and the same flag is
		// passed to InitUnityadd.
		if (Test_ads) {

			AppID = "";
			BannerId = "ca-app-pub-3940256099942544/6300978111";
			AdmobRect = "ca-app-pub-3940256099942544/6300978111";
			InterstitialId = "ca-app-pub-3940256099942544/1033173712";
			admobRewardedVideo = "";

			FbBanner = "IMG_16_9_APP_INSTALL#YOUR_BANNER_PLACEMENT_ID";
			FbRect = "IMG_16_9_APP_INSTALL#YOUR_RECT_PLACEMENT_ID";
			FbInterstitial = "IMG_16_9_APP_INSTALL#YOUR_INTERSTITIAL_PLACEMENT_ID";
		}

		MobileAds.Initialize (AppID);
		AdsManager.Instance.initAdmobBanner (BannerId);
		AdsManager.Instance.initAdmobInterstitial(InterstitialId);
		AdsManager.Instance.InitAdmobRect (AdmobRect);
		AdsManager.Instance.InitUnityadd (unityid, Test_ads);
		// The Facebook placement IDs are only stored on AdsManager here; nothing in this method
		// loads those ads.
		AdsManager.Instance.FbBannerID = FbBanner;
		AdsManager.Instance.FbRectID = FbRect;
		AdsManager.Instance.FbInterstitialID = FbInterstitial;
	}
}
