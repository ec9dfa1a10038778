/// <summary>
/// The client's timer events: a cancellable timer is one that listens to the global timer's
/// tick and stops listening when it is no longer needed.
/// </summary>
public static class Constants
{
	public static class timer
	{
		public enum CALLTYPE
		{
			CANCELLABLE_TIMER = 0,
		}
	}
}

/// <summary>
/// The global timer's events as the mobile screens name them.
/// </summary>
public static class eMobileTimerEvent
{
	public const int Tick = (int)Constants.timer.CALLTYPE.CANCELLABLE_TIMER;
}
