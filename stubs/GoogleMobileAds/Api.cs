// Plain stand-in of the Google Mobile Ads SDK (GoogleMobileAds.Api), not the ad service: a banner
// fetches nothing and only keeps its position and whether it is shown.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build () => new AdRequest ();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize (320, 50);

        public AdSize (int width, int height) { }
    }

    public class BannerView
    {
        public BannerView (string adUnitId, AdSize adSize, AdPosition position)
        {
            Position = position;
        }

        public AdPosition Position { get; private set; }
        public bool IsShown { get; private set; }

        public void LoadAd (AdRequest request) { }
        public void Show () => IsShown = true;
        public void Hide () => IsShown = false;
        public void SetPosition (AdPosition adPosition) => Position = adPosition;
    }
}
