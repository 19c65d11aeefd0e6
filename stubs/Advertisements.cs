// Stands in for Unity Ads (UnityEngine.Advertisements): ready once initialized, a shown video plays to its end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId)
		{
			isInitialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return isInitialized;
		}

		public static void Show(string placementId)
		{
			Show(placementId, null);
		}

		public static void Show(string placementId, ShowOptions options)
		{
			ShowResult result = ShowResult.Failed;
			// Unlike Unity Ads, which plays a video and calls back when it ends, this only logs
			// and reports Finished at once.
			if (IsReady(placementId)) {
				Debug.Log("ad shown: " + placementId);
				result = ShowResult.Finished;
			}
			if (options != null && options.resultCallback != null)
				options.resultCallback(result);
		}
	}
}
