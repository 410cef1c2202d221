using ChartboostSDK;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ad requests, a plain class like GameManager. A request shows its network's ad only
/// while GameManager's isAdReady is set, and clears it, so SoundController's 60 second countdown
/// runs again before the next ad.
/// </summary>
public class AdsHandler
{

    private static AdsHandler instance;

    private AdsHandler() { }

    public static AdsHandler Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdsHandler();
            }
            return instance;
        }
    }

    public void ShowUnityAd()
    {
        if (TakeAd())
        {
            Advertisement.Show();
        }
    }

    public void ShowChartbost()
    {
        if (TakeAd())
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
    }

    public void ShowIntestitial()
    {
        if (TakeAd())
        {
            InterstitialAd.Show();
        }
    }

    // Clears isAdReady and says whether it was set.
    private bool TakeAd()
    {
        bool ready = GameManager.Instance.isAdReady;
        GameManager.Instance.isAdReady = false;
        return ready;
    }

}
