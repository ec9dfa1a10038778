namespace Mobile11x11 {
	/// <summary>
	/// Card rarity, from REGULAR = 0 upward.
	/// </summary>
	public enum eRarity {
		REGULAR = 0,
		SILVER,
		GOLD,
		PURPLE,
		BLACK
	}
	
	public enum ePlayerProcessType{
		E_READY,
		E_TRAINING
	}
	
	public enum eBuildProcessType{
		E_IDLE,
		E_UPGRADING
	}
}
