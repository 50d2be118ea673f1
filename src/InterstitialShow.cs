/*
 * Shows an interstitial ad on Android, trying AdMob, then AdBuddiz, then MobileCore, then
 * Chartboost, and showing only the first one that reports ready. Start does this automatically
 * only in the DaftarLevel scene, while startInterstitial does it on demand in any scene. Both ask
 * Chartboost to cache a new interstitial whenever it has none, so one can be ready next time.
 */
using UnityEngine;
using ChartboostSDK;

public class InterstitialShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// On any other platform no ad is tried.
		if(Application.platform == RuntimePlatform.Android){
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "DaftarLevel"){
				if (AdMobLoad.interstitial.IsLoaded()) {
					AdMobLoad.interstitial.Show();
				}
				else if(AdBuddizBinding.IsReadyToShowAd()){
							AdBuddizBinding.ShowAd();
				} else if(AdMobileCoreLoad.mMobilecoreAndroid.IsReady("ad_unit_interstitial", "DEFAULT")) {
					AdMobileCoreLoad.mMobilecoreAndroid.ShowInterstitial("DEFAULT");
				} else if(Chartboost.hasInterstitial ( CBLocation.Default )){
					Chartboost.showInterstitial ( CBLocation.Default );							
				}
				// Runs after the chain whichever network was shown, including right after
				// Chartboost has used its cached ad.
				if (!Chartboost.hasInterstitial ( CBLocation.Default )){
					Chartboost.cacheInterstitial ( CBLocation.Default );
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void startInterstitial(){
		if(Application.platform == RuntimePlatform.Android){
			if (AdMobLoad.interstitial.IsLoaded()) {
				AdMobLoad.interstitial.Show();
			}
			else if(AdBuddizBinding.IsReadyToShowAd()){
						AdBuddizBinding.ShowAd();
			} else if(AdMobileCoreLoad.mMobilecoreAndroid.IsReady("ad_unit_interstitial", "DEFAULT")) {
				AdMobileCoreLoad.mMobilecoreAndroid.ShowInterstitial("DEFAULT");
			} else if(Chartboost.hasInterstitial ( CBLocation.Default )){
				Chartboost.showInterstitial ( CBLocation.Default );							
			}
			if (!Chartboost.hasInterstitial ( CBLocation.Default )){
				Chartboost.cacheInterstitial ( CBLocation.Default );
			}
		}
	}
}
