// Stand-in for the Chartboost plug-in (not its code): no ad service here; a cached interstitial
// is ready at once, offline, and spent once shown.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost {
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

		public static void cacheInterstitial(CBLocation location) {
			cached.Add(location);
			Debug.Log("Chartboost: interstitial cached at " + location);
		}

		public static void showInterstitial(CBLocation location) {
			if (cached.Remove(location))
				Debug.Log("Chartboost: interstitial shown at " + location);
		}
	}
}
