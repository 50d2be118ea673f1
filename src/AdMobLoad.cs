using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// First scene: creates the AdMob banner and interstitial and requests their ads.
/// </summary>
public class AdMobLoad : MonoBehaviour {

	public static InterstitialAd interstitial;
	public static BannerView bannerView;

	public string bannerID = "YOUR_ADMOB_BANNER_ID";
	public string interstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";

	void Start () {
		bannerView = new BannerView (bannerID, AdSize.SmartBanner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
		interstitial = new InterstitialAd (interstitialID);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
}
