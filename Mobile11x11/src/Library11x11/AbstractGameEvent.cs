namespace Library11x11
{
	/// <summary>
	/// Something that happens in a match at a frame, by its type.
	/// </summary>
	public abstract class AbstractGameEvent
	{
		public GameEventType EventType { get; protected set; }
	}
}
