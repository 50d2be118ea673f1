/*
 * Sets up one Android ad wrapper in Start and routes the back key, native callbacks and UI-called
 * load, show and hide requests through it. Start registers three ad unit names and sets this
 * object as the wrapper's ad unit event listener. Raw event strings are passed to the wrapper, and
 * confirmation and ad unit events are only logged. OnRawEvent is the only method that checks the
 * wrapper for null, so every other method depends on Start having run first.
 */
using UnityEngine;
using System;

public class MobilecoreExample : MonoBehaviour, UnityAndroid.MobilecoreOnAdUnitEventListener, UnityAndroid.MobilecoreCallbackListener
{

	public const string DEV_HASH = "YOUR_DEV_HASH";

	private UnityAndroid.MobilecoreAndroid mMobilecoreAndroid;

	private void Start()
	{
		// The three unit names given here are the same strings that OnAdUnitEvent compares against
		// and that the load methods pass.
		mMobilecoreAndroid = new UnityAndroid.MobilecoreAndroid (DEV_HASH, 0, gameObject, new string[] {"ad_unit_interstitial","ad_unit_direct_to_market","ad_unit_stickeez"});
		mMobilecoreAndroid.SetAdUnitEventListener (this);
		 
	}

	public void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape)) {
			// If the wrapper reports the back press as handled, the method returns and the app
			// stays open. Otherwise Escape quits the application.
			if (mMobilecoreAndroid.OnBackPressed ()) {
				return;
			} 
			Application.Quit();	
		}
	}


	public void OnConfirmation(string responseString){
		// A string that matches none of the cases is ignored without logging.
		switch(responseString){
			case("INTERSTITIAL_BACK"):
				print("OnConfirmation, CallbackEvent.INTERSTITIAL_BACK");
				break;
			case("INTERSTITIAL_NOT_READY"):
				print("OnConfirmation, CallbackEvent.INTERSTITIAL_NOT_READY");
				break;
			case("INTERSTITIAL_QUIT"):
				print("OnConfirmation, CallbackEvent.INTERSTITIAL_INTERSTITIAL_QUIT");
				break;
			case("INTERSTITIAL_ALREADY_SHOWING"):
				print("OnConfirmation, CallbackEvent.INTERSTITIAL_ALREADY_SHOWING");
				break;
			case("INTERSTITIAL_SHOW_ERROR"):
				print("OnConfirmation, CallbackEvent.INTERSTITIAL_SHOW_ERROR");
				break;
		}
	}


	public void OnRawEvent (string rawEventString){
		// Raw events that arrive before Start has assigned the wrapper are dropped here.
		if (mMobilecoreAndroid != null) {
			mMobilecoreAndroid.ProcessRawEvent (rawEventString);
		}
	}


	public void OnAdUnitEvent(string adUnit, string eventType, string[] triggers){
		// The names are compared ordinally and ignore case, so "AD_UNIT_STICKEEZ" also matches.
		// Names outside the three registered units fall through and log nothing.
		if (adUnit.Equals ("ad_unit_interstitial", StringComparison.OrdinalIgnoreCase)) {
			print ("INTERSTITIAL event: "+eventType);
		} else if (adUnit.Equals ("ad_unit_stickeez", StringComparison.OrdinalIgnoreCase)) {
			print ("STICKEEZ event: "+eventType);
		} else if (adUnit.Equals ("ad_unit_direct_to_market", StringComparison.OrdinalIgnoreCase)) {
			print ("DTM event: "+eventType);
		}
	}

	//	DIRECT TO MARKET



	/****** Direct To Market ********/

	//Loading DTM interstitials
	public void loadDtmWithButtonClickTrigger () { 
		// Each load method builds a new one-element trigger array for its unit.
		string[] triggers = {"BUTTON_CLICK"};
		mMobilecoreAndroid.LoadAdUnit("ad_unit_direct_to_market", triggers); 
	}

	public void loadDtmWithAppStartTrigger () { 
		string[] triggers = {"APP_START"};
		mMobilecoreAndroid.LoadAdUnit("ad_unit_direct_to_market", triggers);
	}


	//Sending DTM event and showing interstitials
	public void sendDtmWithButtonClickTrigger () { 
		// The show calls pass only a trigger name, which is the same string the matching load
		// method registered.
		mMobilecoreAndroid.DirectToMarket("BUTTON_CLICK"); 
	}
	public void sendDtmWithAppStartTrigger () { 
		mMobilecoreAndroid.DirectToMarket("APP_START"); 
	}


	//	INTERSTITIAL
		
	/****** Interstitial ********/

	//Loading interstitials
	public void loadInterstitialWithButtonClickTrigger () { 
		string[] triggers = {"BUTTON_CLICK"};
		mMobilecoreAndroid.LoadAdUnit("ad_unit_interstitial", triggers);
	}

	public void loadInterstitialWithAppStartTrigger () { 
		string[] triggers = {"APP_START"};
		mMobilecoreAndroid.LoadAdUnit("ad_unit_interstitial", triggers);
	}


	public void sendInterstitialWithButtonClickTrigger () { 
		mMobilecoreAndroid.ShowInterstitial("BUTTON_CLICK");
	}
	public void sendInterstitialWithAppStartTrigger () { 
		mMobilecoreAndroid.ShowInterstitial("APP_START");
	}

	//	STICKEEZ

	/****** Stickeez ********/

	//Loading Stickeez
	public void loadStickeezWithButtonClickTrigger () { 
		string[] triggers = {"BUTTON_CLICK"};
		mMobilecoreAndroid.LoadAdUnit("ad_unit_stickeez", triggers);
	}
	public void loadStickeezWithAppStartTrigger () { 
		string[] triggers = {"APP_START"};
		mMobilecoreAndroid.LoadAdUnit("ad_unit_stickeez", triggers);
	}


	//Showing stickeez
	public void sendStickeezWithButtonClickTrigger () { 
		mMobilecoreAndroid.ShowStickee("BUTTON_CLICK");
	}
	public void sendStickeezWithAppStartTrigger () { 
		mMobilecoreAndroid.ShowStickee("APP_START");
	}


	//Hide Stickeez
	public void hideStickeez () { 
		mMobilecoreAndroid.HideStickee(); 
	}

	public void setStickeezPosition (int position) {
		// The int is passed on unchanged, and this class gives no range for it.
		mMobilecoreAndroid.SetStickeezPosition (position); 
	}

}
