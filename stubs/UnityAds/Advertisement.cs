// Stand-in for Unity Ads (UnityEngine.Advertisements), written for this project from how the game calls it; not Unity Ads' code.
// No ad service is rebuilt and no ad is shown: once the game has initialised the service every
// placement is ready, and Show reports at once that the ad ran to its end (ShowResult.Finished).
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
        static string gameId;

        public static void Initialize(string gameId)
        {
            if (!string.IsNullOrEmpty(gameId)) Advertisement.gameId = gameId;
        }

        /// <summary>True for every placement once the service is initialised.</summary>
        public static bool IsReady(string placementId) { return gameId != null; }

        public static void Show(string placementId) { Show(placementId, null); }

        /// <summary>Shows nothing: reports Finished, or Failed if the service was never initialised.</summary>
        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            showOptions?.resultCallback?.Invoke(result);
        }
    }
}
