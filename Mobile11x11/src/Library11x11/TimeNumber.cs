namespace Library11x11
{
	/// <summary>The periods of a match, in the order they are played, and a tournament's time slots.</summary>
	public enum TimeNumber
	{
		FIRST,
		SECOND,
		EXTRA_TIME,
		PENALTY,
		E_TIME_QUALIFY,
		E_TIME_WORLD_CUP_1,
		E_TIME_WORLD_CUP_2,
		E_TIME_WORLD_CUP_FINAL,
	}
}
