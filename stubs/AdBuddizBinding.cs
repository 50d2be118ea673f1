// Stand-in for the AdBuddiz plug-in (not its code): no ad service here; it holds one ad cached at
// start, offline, and prints it when shown.
using UnityEngine;

public static class AdBuddizBinding {
	static bool cached = true;

	public static bool IsReadyToShowAd() { return cached; }

	public static void ShowAd() {
		if (!cached)
			return;
		cached = false;
		Debug.Log("AdBuddiz: ad shown");
	}
}
