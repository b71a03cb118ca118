using UnityEngine;
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class RewardVideoManager : MonoBehaviour {
	public static RewardVideoManager instance;

#if UNITY_ANDROID
	private const string INTERSTITIAL_AD_UNIT_ID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	private const string VIDEO_AD_UNIT_ID = "YOUR_ANDROID_REWARDED_VIDEO_AD_UNIT_ID";
#else
	private const string INTERSTITIAL_AD_UNIT_ID = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
	private const string VIDEO_AD_UNIT_ID = "YOUR_IOS_REWARDED_VIDEO_AD_UNIT_ID";
#endif

	// Hours until the store's free coins video can be watched again //
	private const int STORE_VIDEO_HOURS = 1;

	private enum VideoReward { None, ContinueFlight, DoubleBonus, StoreCoins }

	private InterstitialAd interstitial;
	private RewardBasedVideoAd rewardVideo;
	private VideoReward pendingReward = VideoReward.None;
	private bool rewarded;

	void Awake() {
		if (instance != null && instance != this) {
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	// Use this for initialization
	void Start() {
		if (instance != this)
			return;

		rewardVideo = RewardBasedVideoAd.Instance;
		rewardVideo.OnAdRewarded += HandleVideoRewarded;
		rewardVideo.OnAdClosed += HandleVideoClosed;

		RequestInterstitial();
		RequestVideo();
	}

	void OnDestroy() {
		if (rewardVideo != null) {
			rewardVideo.OnAdRewarded -= HandleVideoRewarded;
			rewardVideo.OnAdClosed -= HandleVideoClosed;
		}
		if (interstitial != null)
			interstitial.Destroy();
	}

	private AdRequest CreateRequest() {
		return new AdRequest.Builder().Build();
	}

	private void RequestInterstitial() {
		if (interstitial != null)
			interstitial.Destroy();
		interstitial = new InterstitialAd(INTERSTITIAL_AD_UNIT_ID);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.LoadAd(CreateRequest());
	}

	private void RequestVideo() {
		rewardVideo.LoadAd(CreateRequest(), VIDEO_AD_UNIT_ID);
	}

	public void ShowIntersAD() {
		if (PlayerPrefs.GetInt("noads", 0) == 1)
			return;

		if (interstitial != null && interstitial.IsLoaded())
			interstitial.Show();
		else
			RequestInterstitial();
	}

	public void ShowVideo() {
		// What the video pays depends on where it was asked for //
		if (logicS.instance != null)
			pendingReward = VideoReward.ContinueFlight;
		else if (mapLogic.instance != null && mapLogic.instance.StoreOpen)
			pendingReward = VideoReward.StoreCoins;
		else if (mapLogic.instance != null && mapLogic.instance.BonusOpen)
			pendingReward = VideoReward.DoubleBonus;
		else
			pendingReward = VideoReward.None;

		rewarded = false;

		if (rewardVideo != null && rewardVideo.IsLoaded()) {
			rewardVideo.Show();
		}
		else {
			if (rewardVideo != null)
				RequestVideo();
			VideoNotWatched();
		}
	}

	private void HandleInterstitialClosed(object sender, EventArgs args) {
		if (instance != this)
			return;
		RequestInterstitial();
	}

	private void HandleVideoRewarded(object sender, Reward args) {
		if (instance != this)
			return;
		rewarded = true;

		switch (pendingReward) {
			case VideoReward.ContinueFlight:
				if (logicS.instance != null) {
					logicS.instance.continueCan.SetActive(false);
					logicS.instance.ContinueFlying();

					AnalyticsManager.LogEvent("flightContinue", new Dictionary<string, string>
						{
							{"continueMethod", "Video"}
						});
				}
				break;
			case VideoReward.DoubleBonus:
				if (mapLogic.instance != null)
					mapLogic.instance.winBonus(true);
				break;
			case VideoReward.StoreCoins:
				int tier = Mathf.Clamp(PlayerPrefs.GetInt("tier", 1), 1, 4);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + DataBaseXML.instane.videoAmounts[tier - 1]);

				DateTime videoDate = DateTime.Now.AddHours(STORE_VIDEO_HOURS);
				PlayerPrefs.SetString("videotime", videoDate.ToBinary().ToString());
				if (storeScript.instance != null)
					storeScript.instance.newDate = videoDate;
				break;
		}
		pendingReward = VideoReward.None;
	}

	private void HandleVideoClosed(object sender, EventArgs args) {
		if (instance != this)
			return;
		if (!rewarded)
			VideoNotWatched();
		pendingReward = VideoReward.None;
		RequestVideo();
	}

	// The bonus panel's buttons wait for the video: give them back when it pays nothing //
	private void VideoNotWatched() {
		if (pendingReward == VideoReward.DoubleBonus && mapLogic.instance != null) {
			mapLogic.instance.collectBtn.interactable = true;
			mapLogic.instance.collectDoubleBtn.interactable = true;
		}
		pendingReward = VideoReward.None;
	}
}
