// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network and no video. What is
// initialised and shown is kept in Advertisement.Log for the host to read.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static readonly List<string> Log = new List<string>();
        static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Log.Add("initialised " + gameId + (testMode ? " in test mode" : ""));
        }

        public static void Show(string placementId) => Log.Add(placementId + (initialized ? " shown" : " not shown: not initialised"));
    }
}
