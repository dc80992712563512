// Stand-in for the Unity Ads service, which can't be had here: Initialize makes an ad ready, and
// showing one only prints that it was shown; a rewarded ad always reports that it finished.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool ready;

		public static void Initialize(string gameId) {
			ready = true;
		}

		public static bool IsReady() => ready;

		public static void Show() {
			Debug.Log("Ad shown");
		}

		public static void Show(string placementId, ShowOptions options) {
			Debug.Log("Ad shown: " + placementId);
			options.resultCallback(ShowResult.Finished);
		}
	}
}
