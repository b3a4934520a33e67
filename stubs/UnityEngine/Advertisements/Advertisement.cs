// Stand-in for Unity Ads: a blank rewarded video that finishes at once and prints the call. A test can set `ready`
// or `result` to make the ad not ready, skipped or failed; Engine.Reset puts them back. No ad network is reached.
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
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady(string placementId) => ready;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Engine.Print($"ad: {placementId} shown, {result}");
            showOptions.resultCallback(result);
        }
    }
}
