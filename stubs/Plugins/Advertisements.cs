// Stand-in for Unity Ads' rewarded video (an ad service, not rebuilt): Show calls the result
// callback at once. It answers Finished unless a test's own call sets nextResult.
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
		public static ShowResult nextResult = ShowResult.Finished;

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Rewarded ad: " + placementId + " " + nextResult);
			options.resultCallback?.Invoke(nextResult);
		}
	}
}
