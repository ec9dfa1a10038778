namespace Mobile11x11 {
	/// <summary>
	/// World-tour result: undefined 0, first place 1 or second place 2.
	/// </summary>
	public enum eWTPlayerResult : int
	{
		E_UNDEFINED   = 0,
		E_FIRST_PLACE = 1,
		E_SECOND_PLACE = 2
	};
}
