namespace Mobile11x11 {
	
	/// <summary>
	/// Staff kinds: builder, coach and player.
	/// </summary>
	public enum eStaff
	{
		E_BUILDER,
		E_COACH,
		E_PLAYER
	}
}
