namespace Mobile11x11 {
	/// <summary>
	/// Corner positions for world-tour info: left corners are 0 and 1, right corners 2 and 3.
	/// </summary>
	public enum eWTInfoPosition{
		E_TOP_LEFT=0,
		E_BOTTOM_LEFT=1,
		E_TOP_RIGHT=2,
		E_BOTTOM_RIGHT=3
	}
}
