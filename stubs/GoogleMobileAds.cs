// Stand-in for the Google Mobile Ads plug-in (not its code): no ad service here; an ad loads at
// once offline, prints what it does, and an interstitial is spent once shown.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public enum AdPosition { Top, Bottom }

	public class AdSize {
		public static readonly AdSize Banner = new AdSize(), SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) {
			loaded = true;
			Debug.Log("AdMob: interstitial " + adUnitId + " loaded");
		}

		public bool IsLoaded() { return loaded; }

		public void Show() {
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("AdMob: interstitial " + adUnitId + " shown");
		}
	}

	public class BannerView {
		string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { Debug.Log("AdMob: banner " + adUnitId + " loaded"); }
		public void Show() { Debug.Log("AdMob: banner shown"); }
		public void Hide() { Debug.Log("AdMob: banner hidden"); }
	}
}
