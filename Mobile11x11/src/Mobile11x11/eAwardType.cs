namespace Mobile11x11 {
    /// <summary>
    /// Award kinds tied to world-tour matches, world-tour finals and PvP matches.
    /// </summary>
    public enum eAwardType {
        E_WORLD_TOUR_MATCH,
        E_WORLD_TOUR_FINAL,
        E_PVP_MATCH
    }
}
