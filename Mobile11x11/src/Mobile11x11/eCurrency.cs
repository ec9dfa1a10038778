/*
 * Currencies as distinct bit flags, so sets combine, e.g. E_MONEY|E_XP equals 3.
 */
using System;

namespace Mobile11x11 {
    [Flags]
    public enum eCurrency {
        E_MONEY=1,
        E_XP=2,
        E_BOOST=4,
        E_MANAGER_XP=8,
        E_FANS=16,
        E_PVP_RATING=32,
        E_UNION_POINTS=64
    }
}
