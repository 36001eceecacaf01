// Stand-in for Unity Ads (UnityEngine.Advertisements), written for this project from how the game calls it; not Unity Ads' code.
// No ad service is rebuilt and no ad is shown: every placement is ready, and Show reports at once
// that the ad ran to its end (ShowResult.Finished).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    /// <summary>What Show does when the ad ends: resultCallback gets how it ended.</summary>
    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static void Initialize(string gameId) { }

        public static bool IsReady(string placementId) { return true; }

        public static void Show(string placementId) { Show(placementId, null); }

        /// <summary>Shows nothing and reports that the ad ran to its end.</summary>
        public static void Show(string placementId, ShowOptions showOptions)
        {
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
