using System;

/// <summary>
/// The game's event bus: listeners by InGameEvent, called in the order they were added.
/// </summary>
public class EventManager : Singleton<EventManager>
{
	private readonly EventListeners<InGameEvent> _listeners = new EventListeners<InGameEvent>();

	public void addEventListener(InGameEvent gameEvent, Action<ExtentionBehaviour.CallEventArgs> listener)
	{
		_listeners.Add(gameEvent, listener);
	}

	public void addEventListener(InGameEvent[] gameEvents, Action<ExtentionBehaviour.CallEventArgs> listener)
	{
		foreach (InGameEvent gameEvent in gameEvents)
		{
			addEventListener(gameEvent, listener);
		}
	}

	public void removeEventListener(InGameEvent gameEvent, Action<ExtentionBehaviour.CallEventArgs> listener)
	{
		_listeners.Remove(gameEvent, listener);
	}

	public void callEvent(InGameEvent gameEvent)
	{
		callEvent(gameEvent, null);
	}

	public void callEvent(InGameEvent gameEvent, object content)
	{
		_listeners.Call(gameEvent, (int)gameEvent, content);
	}
}
