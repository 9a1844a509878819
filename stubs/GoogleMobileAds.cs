// Stand-in for the Google Mobile Ads Unity plugin (GoogleMobileAds.Api), which no registry here
// serves: loading raises AdLoaded, or AdFailedToLoad when the ad unit id is empty; a banner shows
// once loaded, an interstitial on Show, which raises AdOpened, AdClosing and AdClosed. Each ad shown
// is recorded in Host.ads.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	/// <summary>What the banner and the interstitial share: an ad unit, its loading and its events.</summary>
	public abstract class Ad
	{
		readonly string adUnitId;
		protected bool loaded;
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		protected Ad(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public virtual void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(adUnitId);
			if (loaded) AdLoaded?.Invoke(this, EventArgs.Empty);
			else AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
		}

		protected void Shown()
		{
			Host.ads.Add("AdMob " + GetType().Name + " " + adUnitId);
		}

		protected void Open()
		{
			Shown();
			AdOpened?.Invoke(this, EventArgs.Empty);
			AdClosing?.Invoke(this, EventArgs.Empty);
			AdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) { }

		public override void LoadAd(AdRequest request)
		{
			base.LoadAd(request);
			if (loaded) Shown();
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base(adUnitId) { }

		public bool IsLoaded()
		{
			return loaded;
		}

		/// <summary>An interstitial shows once; it must load again after.</summary>
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Open();
		}
	}
}
