// Stand-in for the Google Mobile Ads types that the project names: no ad network here. An
// interstitial loads at once and prints that it showed.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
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
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        // An interstitial shows once; the next one is loaded anew.
        public void Show()
        {
            Console.WriteLine("admob: interstitial " + adUnitId + " shown");
            loaded = false;
        }
    }
}
