// Stand-in for the MobileCore ad SDK's Android bridge (not its code): no ad service here. An ad
// unit is ready once loaded for a trigger and spent once shown; its events go as raw strings
// ("unit|event|trigger,...") to the callback object's OnRawEvent and, through ProcessRawEvent, to
// the listener; confirmations go to the callback object's OnConfirmation.
using System.Collections.Generic;
using UnityEngine;

namespace UnityAndroid {
	public class MobilecoreAndroid {
		GameObject callbackObject;
		MobilecoreOnAdUnitEventListener listener;
		Dictionary<string, HashSet<string>> loaded = new Dictionary<string, HashSet<string>>();
		string showing;

		public MobilecoreAndroid(string devHash, int logLevel, GameObject callbackObject, string[] adUnits) {
			this.callbackObject = callbackObject;
			Debug.Log("MobileCore: started with " + string.Join(", ", adUnits));
		}

		public void SetAdUnitEventListener(MobilecoreOnAdUnitEventListener listener) { this.listener = listener; }

		public void LoadAdUnit(string adUnit, string[] triggers) {
			loaded[adUnit] = new HashSet<string>(triggers);
			raw(adUnit, "AD_UNIT_READY", triggers);
		}

		public bool IsReady(string adUnit, string trigger) {
			return loaded.TryGetValue(adUnit, out HashSet<string> triggers) && triggers.Contains(trigger);
		}

		public void ShowInterstitial(string trigger) { show("ad_unit_interstitial", trigger, true); }
		public void DirectToMarket(string trigger) { show("ad_unit_direct_to_market", trigger, false); }
		public void ShowStickee(string trigger) { show("ad_unit_stickeez", trigger, true); }

		public void HideStickee() {
			if (showing == "ad_unit_stickeez")
				dismiss();
		}

		public void SetStickeezPosition(int position) { Debug.Log("MobileCore: stickeez position " + position); }

		/// <summary>True when the press closed an ad that was open.</summary>
		public bool OnBackPressed() {
			if (showing == null)
				return false;
			dismiss();
			return true;
		}

		public void ProcessRawEvent(string rawEvent) {
			string[] parts = rawEvent.Split('|');
			if (listener != null && parts.Length == 3)
				listener.OnAdUnitEvent(parts[0], parts[1], parts[2].Split(','));
		}

		void show(string adUnit, string trigger, bool staysOpen) {
			if (!IsReady(adUnit, trigger)) {
				confirm("INTERSTITIAL_NOT_READY");
			} else if (showing != null && staysOpen) {
				confirm("INTERSTITIAL_ALREADY_SHOWING");
			} else {
				loaded.Remove(adUnit);
				raw(adUnit, "AD_UNIT_SHOW", new[] { trigger });
				if (staysOpen)
					showing = adUnit;
			}
		}

		void dismiss() {
			string adUnit = showing;
			showing = null;
			raw(adUnit, "AD_UNIT_DISMISSED", new string[0]);
			if (adUnit == "ad_unit_interstitial")
				confirm("INTERSTITIAL_BACK");
		}

		void raw(string adUnit, string eventType, string[] triggers) {
			string rawEvent = adUnit + "|" + eventType + "|" + string.Join(",", triggers);
			Debug.Log("MobileCore: " + rawEvent);
			if (callbackObject != null && callbackObject.activeInHierarchy)
				callbackObject.SendMessage("OnRawEvent", rawEvent);
		}

		void confirm(string response) {
			if (callbackObject != null && callbackObject.activeInHierarchy)
				callbackObject.SendMessage("OnConfirmation", response);
		}
	}
}
