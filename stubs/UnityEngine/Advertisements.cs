// Plain stand-in of the Unity Ads package (UnityEngine.Advertisements), not the ad service: it is
// ready once initialized and reports every video as finished, unless a test chooses another result.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>What the next video reports; only a test's own call sets anything but Finished.</summary>
        public static ShowResult nextResult = ShowResult.Finished;
        public static int videosShown;

        public static bool isSupported => true;
        public static bool isInitialized { get; private set; }

        public static void Initialize (string gameId, bool testMode) => isInitialized = true;

        public static bool IsReady (string placementId = null) => isInitialized;

        public static void Show (string placementId = null, ShowOptions options = null)
        {
            Console.WriteLine ("[video " + (placementId ?? "default") + "]");
            videosShown++;
            options?.resultCallback?.Invoke (nextResult);
        }
    }
}
