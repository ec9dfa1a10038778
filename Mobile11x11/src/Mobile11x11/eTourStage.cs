namespace Mobile11x11 {
	/// <summary>
	/// Tour stage codes from undefined 0 through eighths, quarter, semi and final, to finished 5.
	/// </summary>
	public enum eTourStage : int
	{
		E_UNDEFINED = 0,
		E_EIGHTS    = 1,
		E_QUATER	= 2,
		E_SEMI		= 3,
		E_FINAL		= 4,
		E_FINISHED = 5
	};
}
