namespace Mobile11x11
{
	/// <summary>
	/// Medal codes: 0 for none, then gold, silver, quarter and eighths at fixed values.
	/// </summary>
	public enum eMedal : int
	{
		E_MEDAL_NONE = 0,
		E_MEDAL_GOLD = 1,
		E_MEDAL_SILVER = 2,
		E_MEDAL_QUATER = 3,
		E_MEDAL_EIGHTS = 4
		
	}
}
