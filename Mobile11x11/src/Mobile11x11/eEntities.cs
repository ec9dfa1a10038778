namespace Mobile11x11 {
	/// <summary>
	/// Card rarity, from REGULAR = 0 upward.
	/// </summary>
	public enum eRarity {
		REGULAR = 0,
		// The names the screens give the regular rarity.
		WHITE = REGULAR,
		NONE = REGULAR,
		COMMON = REGULAR,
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
