namespace Mobile11x11 {
    /// <summary>
    /// Store product kinds, numbered from 1, so the default 0 matches no member.
    /// </summary>
    public enum eProductType {
        Consumable = 1,
        Nonconsumable = 2,
        SubscriptionAuto = 3,
        SubscriptionFree = 4,
        SubscriptionNonRenewing = 5
    }
}
