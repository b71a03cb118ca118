/*
 * Contract for a full-screen interstitial client. It is created for an ad unit id, loaded with an
 * AdRequest and then shown or destroyed. IsLoaded reports whether it has loaded, and lifecycle
 * outcomes arrive through the five events.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Methods for creating, loading and destroying interstitial ads.
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        Boolean IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }
}
