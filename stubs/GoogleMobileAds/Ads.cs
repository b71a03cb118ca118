// Stand-in for Google Mobile Ads' InterstitialAd and RewardBasedVideoAd (GoogleMobileAds.Api): an ad loads at once; shown, it (a video) rewards, and closes.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded() { return loaded; }

		/// <summary>Shows a loaded ad: it closes at once; it must be loaded again to be shown again.</summary>
		public void Show()
		{
			if (!loaded) { Debug.Log("Interstitial: not loaded"); return; }
			loaded = false;
			Debug.Log("Interstitial: shown");
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() { loaded = false; }
	}

	/// <summary>The one rewarded video (Instance).</summary>
	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		bool loaded;

		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		RewardBasedVideoAd() { }


		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
		}

		public bool IsLoaded() { return loaded; }

		/// <summary>Shows a loaded video: it rewards and closes at once; it must be loaded again to be shown again.</summary>
		public void Show()
		{
			if (!loaded) { Debug.Log("Rewarded video: not loaded"); return; }
			loaded = false;
			Debug.Log("Rewarded video: watched");
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
