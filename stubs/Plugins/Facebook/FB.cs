// Stand-in for the Facebook SDK for Unity: the purchase report goes to the log.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
        {
            Debug.Log(string.Format("FB.LogPurchase {0} {1}", logPurchase, currency));
        }
    }
}
