/*
 * Declares an engagement-type enum outside the namespace and two callback interfaces whose methods
 * receive ad-unit events and responses as strings.
 */
using UnityEngine;
using UnityAndroid;

public enum IAPEngagementType {
  NONE,
  OVERLAY,
  END_CARD,
  AUTOMATIC
}

namespace UnityAndroid {
  public interface MobilecoreOnAdUnitEventListener {
    void OnRawEvent( string eventString );
    /// <summary>
    /// The event arrives pre-split into ad unit, event type and a trigger array.
    /// </summary>
    void OnAdUnitEvent( string adUnit, string eventType, string[] triggers );
  }

  public interface MobilecoreCallbackListener {
    void OnConfirmation( string responseString );
  }
}
