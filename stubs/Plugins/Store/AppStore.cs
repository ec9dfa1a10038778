// Stand-in for the platform's app store that in-app purchases go through. Nothing is sold
// here: a purchase comes back unpaid, unless a test has called PayNextPurchaseForTest.
using System;

public static class AppStore
{
    private static bool _payNext;

    public static void PayNextPurchaseForTest()
    {
        _payNext = true;
    }

    /// <summary>Answers with whether the product was paid, and the receipt when it was.</summary>
    public static void Purchase(string productId, Action<bool, string> onResult)
    {
        bool paid = _payNext;
        _payNext = false;
        onResult(paid, paid ? productId + ":" + Guid.NewGuid().ToString("N") : null);
    }
}
