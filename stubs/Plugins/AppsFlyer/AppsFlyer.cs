// Stand-in for the AppsFlyer SDK: analytics events go to the log.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class AppsFlyer
{
    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        // Only logs the event; the AppsFlyer SDK sends it to its servers.
        Debug.Log("AppsFlyer " + eventName + " " + string.Join(", ", eventValues.Select(p => p.Key + "=" + p.Value)));
    }
}

public static class AFInAppEvents
{
    public const string PURCHASE = "af_purchase";
    public const string REVENUE = "af_revenue";
    public const string CURRENCY = "af_currency";
    public const string CONTENT_ID = "af_content_id";
    public const string CONTENT_TYPE = "af_content_type";
}
