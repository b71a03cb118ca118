/*
 * Contract for a native express ad view client, with the same create, load, show, hide and destroy
 * cycle and the same five lifecycle events as the banner client.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Methods to create and destroy a NativeExpressAdView.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);
        /// <summary>
        /// Places the view at x and y coordinates instead of at a standard AdPosition.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);
        void LoadAd(AdRequest request);
        void ShowNativeExpressAdView();
        void HideNativeExpressAdView();
        void DestroyNativeExpressAdView();
    }
}
