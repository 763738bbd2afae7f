// Stand-in for the Google Mobile Ads plug-in (an ad service, not rebuilt): a banner that prints
// what it is asked to do. The client interfaces in src/GoogleMobileAds stay as they are.
using System;
using UnityEngine;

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
		public static readonly AdSize Banner = new AdSize(320, 50);
		public int Width { get; }
		public int Height { get; }
		public AdSize(int width, int height) { Width = width; Height = height; }
	}

	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView
	{
		readonly string adUnitId;
		public bool shown { get; private set; }
		public bool destroyed { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Debug.Log("Banner created: " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " " + position);
		}

		public void LoadAd(AdRequest request) { Debug.Log("Banner loaded: " + adUnitId); }

		public void Show()
		{
			if (!shown) Debug.Log("Banner shown: " + adUnitId);
			shown = true;
		}

		public void Hide()
		{
			if (shown) Debug.Log("Banner hidden: " + adUnitId);
			shown = false;
		}

		public void Destroy()
		{
			destroyed = true;
			shown = false;
			Debug.Log("Banner destroyed: " + adUnitId);
		}
	}
}
