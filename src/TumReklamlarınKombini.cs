/*
 * Holds the ad hooks and the reward for a watched video. Awake and ReklamsizlikKontrolEt read the
 * DurmadanOynamaKontrol flag from PlayerPrefs into NoAdsKontrol. ShowMainMenuRewardedVideo passes
 * a Finished result straight to HandleShowResult, which grants a heart.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

public class TumReklamlarınKombini : MonoBehaviour
{
    private BannerView AdmobBanner;
    private InterstitialAd AdmobInterStatial;
    private AdRequest InterstatialAl;
    public AdRequest BannerAl;
    private bool AdmobBannerReady;
    private bool AdmobInterstatialReady;
    private int NoAdsKontrol;
    public SettingPrefs AnaMenuSettings;
    public int ReklamModul;
    // Use this for initialization
    void Awake()
    {
        NoAdsKontrol = PlayerPrefs.GetInt("DurmadanOynamaKontrol");
    }

    public void ReklamsizlikKontrolEt()
    {
        NoAdsKontrol = PlayerPrefs.GetInt("DurmadanOynamaKontrol");
    }

    public void ShowRewardedVideo()
    {
        }

    public void ShowMainMenuRewardedVideo()
    {
            HandleShowResult(ShowResult.Finished);
    }

    public void ShowInterstitial()
    {
    }
    public void ShowAdmobInterstitial()
    {
    }

    public void ShowBanner()
    {
    }

    public void HideBanner()
    {
    }

    /// <summary>
    /// Matches the EventHandler signature, so it can be subscribed to an ad load event.
    /// </summary>
    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        AdmobBannerReady = true;
    }

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        AdmobInterstatialReady = true;
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            // The reward is given only when AnaMenuSettings is set, and SetHeart and
            // OpenThanksPanel then refresh the menu.
            if (AnaMenuSettings != null)
            {
                // With no saved value, the default of 1 makes the first reward store 2.
                int TotalHeart = PlayerPrefs.GetInt("TotalHeart", 1);
                TotalHeart += 1;
                PlayerPrefs.SetInt("TotalHeart", TotalHeart);
                AnaMenuSettings.SetHeart();
                AnaMenuSettings.OpenThanksPanel();
            }
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");
        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }
}
