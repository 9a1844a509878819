using System;
using UnityEngine;
using GoogleMobileAds.Api;

// Example script showing how to invoke the Google Mobile Ads Unity plugin.
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	/// <summary>
	/// Ad unit IDs come from the inspector. They must be set before Awake, because both requests
	/// start there.
	/// </summary>
	public string _adUnitIdBaner;
	public string _adUnitIdInterstitial;

	BannerView bannerView;
	InterstitialAd interstitial;
	
	void Awake()
	{
		// Survives scene loads, so one banner and one interstitial serve the whole app.
		// ChartBoostCall looks this object up by the name "AdMob".
		DontDestroyOnLoad(gameObject);
		RequestBanner();
		RequestInterstitial();	
	}
	
	private void RequestBanner()
	{
		// Standard-size banner anchored to the bottom of the screen. Its events are only logged.
		bannerView = new BannerView(_adUnitIdBaner, AdSize.Banner, AdPosition.Bottom);
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		bannerView.LoadAd(createAdRequest());
	}
	
	/// <summary>
	/// An interstitial can be shown once. HandleInterstitialClosed loads the next one.
	/// </summary>
	private void RequestInterstitial()
	{
		
		// Create an interstitial.
		interstitial = new InterstitialAd(_adUnitIdInterstitial);
		
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	
	// Returns an ad request.
	private AdRequest createAdRequest()
	{
		// A plain request with no targeting or test devices.
		return new AdRequest.Builder().Build();
	}
	
	/// <summary>
	/// When no ad is loaded, nothing shows this time. A new load starts so a later call can
	/// succeed.
	/// </summary>
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet.");
			interstitial.LoadAd(createAdRequest());
		}
	}
	
	// Called when an ad request has successfully loaded.
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}
	
	// Called when an ad request failed to load.
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	// Called when an ad is clicked.
	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}
	
	// Called when the ad is about to return to the application.
	void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}
	
	// Called when the ad returns to the application.
	public void HandleAdClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}
	
	// Called when the ad click caused the user to leave the application.
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}
	
	// Called when an interstitial ad request has successfully loaded.
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
	}
	
	// Called when an interstitial ad request failed to load.
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	// Called when an interstitial ad is clicked.
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}
	
	// Called when the interstitial ad is about to return to the application.
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
	}
	
	// Called when the interstitial ad returns to the application.
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
		// Reloads after close so the next ShowInterstitial finds an ad ready.
		interstitial.LoadAd(createAdRequest());
	}
	
	// Called when the interstitial ad click caused the user to leave the application.
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}
}
