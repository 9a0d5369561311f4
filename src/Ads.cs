using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The interstitial shown every third game. One ad is kept loaded so that it can be shown at once.
/// </summary>
public class Ads : MonoBehaviour                   // 전면 광고를 관리하는 클래스
{
    private InterstitialAd interstitial;            // 전면 광고

    void Start()                                    // 첫 광고 불러오기
    {
        interstitial = new InterstitialAd();
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowFrontAd()                       // 전면 광고 출력
    {
        if (interstitial.IsLoaded())                // 광고가 준비되었으면 출력하고 다음 광고를 불러옴
        {
            interstitial.Show();
            interstitial.LoadAd(new AdRequest());
        }
    }
}
