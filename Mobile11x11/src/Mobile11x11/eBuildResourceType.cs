namespace Mobile11x11 {
    /// <summary>
    /// Whether a building keeps resources, generates them, or does neither.
    /// </summary>
    public enum eBuildResourceType {
        E_NONE,
		E_RESOURCE_KEEPER,
		E_RESOURCE_GENERATOR,
    }
}
