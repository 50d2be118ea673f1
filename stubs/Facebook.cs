// Stand-in for the Facebook SDK (not its code): no sign-in service here, so a login succeeds
// offline (unless a test itself sets cancelsForTest, the number of logins to cancel) and a feed
// share completes and prints what was shared.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity {
	public interface IResult {
		string Error { get; }
		bool Cancelled { get; }
	}

	public interface ILoginResult : IResult { }

	public interface IShareResult : IResult {
		string PostId { get; }
	}

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	class Result : ILoginResult, IShareResult {
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string PostId { get; set; }
	}

	public static class FB {
		public static bool IsLoggedIn { get; private set; }
		public static int cancelsForTest;

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) {
			if (cancelsForTest > 0) {
				cancelsForTest--;
				Debug.Log("Facebook: login cancelled");
				callback(new Result { Cancelled = true });
				return;
			}
			IsLoggedIn = true;
			Debug.Log("Facebook: logged in with " + string.Join(", ", permissions));
			callback(new Result());
		}

		public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription,
			Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback) {
			Debug.Log("Facebook: shared " + link + " \"" + linkName + "\" " + linkDescription + " picture " + picture);
			callback(new Result { PostId = Guid.NewGuid().ToString("N") });
		}
	}
}
