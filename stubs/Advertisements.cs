// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network here. A rewarded video
// "plays" at once and answers Finished; only a test sets another answer.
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
        /// <summary>What the next videos answer; for tests.</summary>
        public static ShowResult answer = ShowResult.Finished;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("unity ads: video " + placementId + " " + answer);
            showOptions.resultCallback?.Invoke(answer);
        }
    }
}
