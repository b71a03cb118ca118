// Stand-in for Google Mobile Ads' request and event types (GoogleMobileAds.Api): AdRequest and its Builder, AdSize, AdFailedToLoadEventArgs, CustomNativeEventArgs, Reward.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public List<string> TestDevices { get; private set; }

		AdRequest(Builder b) { TestDevices = new List<string>(b.testDevices); }

		public class Builder
		{
			internal readonly List<string> testDevices = new List<string>();

			public Builder AddTestDevice(string deviceId) { testDevices.Add(deviceId); return this; }
			public AdRequest Build() { return new AdRequest(this); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public int Width { get; private set; }
		public int Height { get; private set; }

		public AdSize(int width, int height) { Width = width; Height = height; }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	/// <summary>A custom native ad has loaded (none ever does here).</summary>
	public class CustomNativeEventArgs : EventArgs { }

	/// <summary>What a rewarded video gives when it has been watched.</summary>
	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}
}
