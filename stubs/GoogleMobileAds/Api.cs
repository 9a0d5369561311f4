// Stand-in of the mobile ad SDK (not the SDK itself, no ad service): an interstitial that is ready once
// loaded and, when shown, prints one line instead of an ad.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        private bool loaded;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>An ad is shown once; it must be loaded again.</summary>
        public void Show()
        {
            Console.WriteLine("interstitial ad shown");
            loaded = false;
        }
    }
}
