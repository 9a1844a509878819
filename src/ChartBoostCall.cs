/*
 * Keeps Chartboost interstitials cached for the MainMenu and GameLoopEnd locations. When
 * AppController.chartBoostMainMenu is set, Start shows one main-menu interstitial, or falls back
 * to the AdMob object's interstitial if none is cached.
 */
using UnityEngine;

public class ChartBoostCall : MonoBehaviour {

	void Awake(){
		
		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu)){
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
		}
		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd)){
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
		}
	}
	// Use this for initialization
	void Start () {
		if(AppController.chartBoostMainMenu){
			if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu)){
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);			
			}else{
			GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			// The flag is cleared after one attempt, so the next Start shows nothing until the
			// flag is set again.
			AppController.chartBoostMainMenu = false;
		}
		// Caches again after a possible show, so the next request has an ad ready.
		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu)){
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void ShowChartBoostMainMenu(){
		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu)){
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
		}
	}
}
