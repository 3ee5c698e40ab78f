// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no network and no ads.
// LoadAd marks an interstitial loaded; Show and Destroy log that it was shown or released.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { Debug.Log("MobileAds initialized " + appId); }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool geladen;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        /// <summary>
        /// Loaded at once here; the real plug-in loads later, over the network.
        /// </summary>
        public void LoadAd(AdRequest request) { geladen = true; }

        public bool IsLoaded() { return geladen; }

        public void Show() { Debug.Log("Interstitial shown " + adUnitId); }

        public void Destroy() { geladen = false; Debug.Log("Interstitial destroyed " + adUnitId); }
    }
}
