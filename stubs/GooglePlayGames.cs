// Stand-in for the Google Play Games plug-in (not its code): no sign-in service here, so the
// player signs in offline and each achievement reported is printed.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi {
	public class PlayGamesClientConfiguration {
		public class Builder {
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static bool DebugLogEnabled;
		public static PlayGamesPlatform Instance { get; private set; }

		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) {
			Instance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate() {
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			Debug.Log("Play Games: signed in");
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			if (authenticated)
				Debug.Log("Play Games: achievement " + achievementID + " " + progress + "%");
			callback(authenticated);
		}
	}
}
