// Stands in for the Unity Ads plugin (UnityEngine.Advertisements): no ad service here, no ad is shown.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed = 0,
		Skipped = 1,
		Finished = 2
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		// What Show reports; only a test sets it.
		public static ShowResult nextResult = ShowResult.Failed;

		public static bool isSupported {
			get { return false; }
		}

		public static bool isInitialized { get; set; }

		public static void Initialize (string appId) {
			isInitialized = true;
			Console.WriteLine ("[ads] initialize " + appId);
		}

		public static bool IsReady (string zoneId) {
			return isInitialized;
		}

		// The ad plays over the game: its result comes when it closes, in the next frame.
		public static void Show (string zoneId, ShowOptions options) {
			Console.WriteLine ("[ads] show " + zoneId + ": " + nextResult);
			AdScreen screen = new GameObject ("UnityAdsScreen").AddComponent<AdScreen> ();
			screen.result = nextResult;
			screen.callback = options == null ? null : options.resultCallback;
		}

		class AdScreen : MonoBehaviour
		{
			public ShowResult result;
			public Action<ShowResult> callback;

			void Update () {
				Destroy (gameObject);
				if (callback != null) {
					callback (result);
				}
			}
		}
	}
}
