// Stand-in for the Unity Ads service, which is not on these machines. No ad network is here: a
// placement is ready once Initialize has been called; Show then prints the placement that it shows
// and reports Finished, and before Initialize it shows nothing and reports Failed.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        private static bool initialized;
        private static bool testMode;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Advertisement.testMode = testMode;
        }

        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static void Show(string placementId)
        {
            Show(placementId, new ShowOptions());
        }

        public static void Show(string placementId, ShowOptions options)
        {
            if (IsReady(placementId))
                Console.WriteLine("Ad: showing " + (testMode ? "a test ad" : "an ad") + " for placement " + placementId);
            options.resultCallback?.Invoke(IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
