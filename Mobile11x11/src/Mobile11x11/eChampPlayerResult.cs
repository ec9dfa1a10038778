namespace Mobile11x11 {
    /// <summary>
    /// Championship finishing outcomes: undefined 0, then first, second, second-last and last
    /// place.
    /// </summary>
    public enum eChampPlayerResult {
        E_UNDEFINED, // 0
        E_FIRST_PLACE, // 1
        E_SECOND_PLACE, // 2
        E_SECOND_LAST_PLACE, // 3
        E_LAST_PLACE // 4
    }
}
