// Stand-in for the Google Analytics plug-in (not its code): no analytics service here, so each
// hit is printed.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour {
	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) {
		Debug.Log("Analytics event: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}

	public void LogSocial(string socialNetwork, string socialAction, string socialTarget) {
		Debug.Log("Analytics social: " + socialNetwork + " / " + socialAction + " / " + socialTarget);
	}
}
