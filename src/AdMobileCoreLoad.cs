using UnityEngine;

/// <summary>
/// First scene: creates the MobileCore instance and loads its interstitial for InterstitialShow's
/// DEFAULT trigger.
/// </summary>
public class AdMobileCoreLoad : MonoBehaviour {

	public const string DEV_HASH = "YOUR_DEV_HASH";

	public static UnityAndroid.MobilecoreAndroid mMobilecoreAndroid;

	void Start () {
		mMobilecoreAndroid = new UnityAndroid.MobilecoreAndroid (DEV_HASH, 0, gameObject, new string[] {"ad_unit_interstitial"});
		mMobilecoreAndroid.LoadAdUnit ("ad_unit_interstitial", new string[] {"DEFAULT"});
	}
}
