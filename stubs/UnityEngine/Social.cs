// Stand-in for Unity's Social API (not Unity's code): it hands every call to the active social
// platform, which GooglePlayGames' stand-in becomes when activated.
using System;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}
}

namespace UnityEngine {
	public static class Social {
		public static UnityEngine.SocialPlatforms.ISocialPlatform Active;

		public static UnityEngine.SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}
	}
}
