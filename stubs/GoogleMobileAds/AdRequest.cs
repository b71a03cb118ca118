// Stand-in for Google Mobile Ads' request and event types (GoogleMobileAds.Api): AdRequest and its Builder, AdSize, AdFailedToLoadEventArgs, CustomNativeEventArgs, Reward.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	/// <summary>A custom native ad has loaded (none ever does here).</summary>
	public class CustomNativeEventArgs : EventArgs { }

	/// <summary>What a rewarded video gives when it has been watched.</summary>
	public class Reward : EventArgs
	{
	}
}
