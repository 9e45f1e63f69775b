using AudienceNetwork;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Owns one Audience Network banner and one rectangle view and repositions them when the screen
/// orientation changes.
/// </summary>
public class AdViewScene : MonoBehaviour
{
    public static AdViewScene Instance;

    private AdView Banner,Rect;

    private AdPosition currentAdViewPosition;

    private ScreenOrientation currentScreenOrientation;


    private void Awake()
    {
        // The last instance to wake replaces any earlier one as the static accessor.
        Instance = this;
    }

    private void Update()
    {

    }

    public void LoadBanner(string ID)
    {
        try
        {
            // The previous view is disposed before a new one is created, so repeated calls keep a
            // single live banner.
            if (Banner)
            {
                Banner.Dispose();
            }

            // Register ties the view to this GameObject.
            Banner = new AdView(ID, AdSize.BANNER_HEIGHT_50);
            Banner.Register(gameObject);

            // Set the Ad view to its initial, custom position.
            currentAdViewPosition = AdPosition.CUSTOM;


            Banner.AdViewDidLoad = delegate ()
            {
                // Store the screen orientation currently used in order to
                // react on screen orientation changes.
                currentScreenOrientation = Screen.orientation;
                Banner.Show(0, 0, true);
            };

            Banner.AdViewDidFailWithError = delegate (string error)
            {
                Debug.Log("Banner failed to load with error: " + error);
            };

            Banner.AdViewWillLogImpression = delegate ()
            {
                Debug.Log("Banner logged impression.");
            };

            Banner.AdViewDidClick = delegate ()
            {
                Debug.Log("Banner clicked.");
            };

            Banner.LoadAd();
        }

        catch (System.Exception e)
        {
            Debug.LogException(e, this);
        }

    }

    public void HideBanner()
    {
        // Precondition: LoadBanner has already assigned Banner. It is not null-checked here.
        Banner.Dispose();
    }

    public void LoadBannerMedium(string ID)
    {
        try
        {
            if (Rect)
            {
                Rect.Dispose();
            }

            Rect = new AdView(ID, AdSize.BANNER_HEIGHT_90);
            Rect.Register(gameObject);

            // Set the Ad view to its initial, custom position.
            currentAdViewPosition = AdPosition.CUSTOM;


            Rect.AdViewDidLoad = delegate ()
            {
                // Store the screen orientation currently used in order to
                // react on screen orientation changes.
                currentScreenOrientation = Screen.orientation;
                Rect.Show(320, 270, false);
            };

            Rect.AdViewDidFailWithError = delegate (string error)
            {
                Debug.Log("Banner failed to load with error: " + error);
            };

            Rect.AdViewWillLogImpression = delegate ()
            {
                Debug.Log("Banner logged impression.");
            };

            Rect.AdViewDidClick = delegate ()
            {
                Debug.Log("Banner clicked.");
            };

            Rect.LoadAd();
        }

        catch (System.Exception e)
        {
            Debug.LogException(e, this);
        }

    }

    public void HideRect()
    {
        // Precondition: LoadBannerMedium has already assigned Rect.
        Rect.Dispose();
    }


    public void NextScene()
    {
        SceneManager.LoadScene("RewardedVideoAdScene");
    }

    public void ChangePosition()
    {
        // Re-applies the position that is already stored. It does not cycle to a different one.
        switch (currentAdViewPosition)
        {
            case AdPosition.TOP:
                setAdViewPosition(AdPosition.TOP);
                break;
            case AdPosition.BOTTOM:
                setAdViewPosition(AdPosition.BOTTOM);
                break;
            case AdPosition.CUSTOM:
                setAdViewPosition(AdPosition.CUSTOM);
                break;
        }
    }

    private void OnRectTransformDimensionsChange()
    {
        // Repositions only when the orientation really changed. Storing the new orientation keeps
        // repeated dimension events with the same orientation from repositioning again.
        if (Banner && Screen.orientation != currentScreenOrientation)
        {
            // Update the position based on the current Ad view position enum and
            // reposition the Ad view to its new top/bottom position,
            // or to its updated custom position.
            setAdViewPosition(currentAdViewPosition);

            // Update the current screen orientation.
            currentScreenOrientation = Screen.orientation;
        }

        else if (Rect && Screen.orientation != currentScreenOrientation)
        {
            // Update the position based on the current Ad view position enum and
            // reposition the Ad view to its new top/bottom position,
            // or to its updated custom position.
            setAdViewPosition(currentAdViewPosition);

            // Update the current screen orientation.
            currentScreenOrientation = Screen.orientation;
        }
    }

    private void setAdViewPosition(AdPosition adPosition)
    {
        // The TOP and BOTTOM cases call Show on both Banner and Rect, so both views must be loaded
        // before either case is reached.
        switch (adPosition)
        {
            case AdPosition.TOP:
                // Reposition the Ad view to the top.
                Banner.Show(AdPosition.TOP);
                Rect.Show(AdPosition.TOP);
                currentAdViewPosition = AdPosition.TOP;
                break;

            case AdPosition.BOTTOM:
                // Reposition the Ad view to the bottom.
                Banner.Show(AdPosition.BOTTOM);
                Rect.Show(AdPosition.BOTTOM);
                currentAdViewPosition = AdPosition.BOTTOM;
                break;

            case AdPosition.CUSTOM:
                // Reposition each loaded Ad view to a custom position.
                if (Banner) Banner.Show(100);
                if (Rect) Rect.Show(100);
                currentAdViewPosition = AdPosition.CUSTOM;
                break;

            default:
                break;
        }
    }
}
