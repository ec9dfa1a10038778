using System;
using System.Collections.Generic;

/// <summary>
/// The game's event bus: listeners by InGameEvent, called in the order they were added.
/// </summary>
public class EventManager : Singleton<EventManager>
{
	private readonly Dictionary<InGameEvent, List<Action<ExtentionBehaviour.CallEventArgs>>> _listeners = new Dictionary<InGameEvent, List<Action<ExtentionBehaviour.CallEventArgs>>>();

	public void addEventListener(InGameEvent gameEvent, Action<ExtentionBehaviour.CallEventArgs> listener)
	{
		List<Action<ExtentionBehaviour.CallEventArgs>> list;
		if (!_listeners.TryGetValue(gameEvent, out list))
		{
			_listeners[gameEvent] = list = new List<Action<ExtentionBehaviour.CallEventArgs>>();
		}
		if (!list.Contains(listener))
		{
			list.Add(listener);
		}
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
		List<Action<ExtentionBehaviour.CallEventArgs>> list;
		if (_listeners.TryGetValue(gameEvent, out list))
		{
			list.Remove(listener);
		}
	}

	public void callEvent(InGameEvent gameEvent)
	{
		callEvent(gameEvent, null);
	}

	public void callEvent(InGameEvent gameEvent, object content)
	{
		List<Action<ExtentionBehaviour.CallEventArgs>> list;
		if (!_listeners.TryGetValue(gameEvent, out list))
		{
			return;
		}
		ExtentionBehaviour.CallEventArgs args = new ExtentionBehaviour.CallEventArgs((int)gameEvent, content);
		foreach (Action<ExtentionBehaviour.CallEventArgs> listener in list.ToArray())
		{
			listener(args);
		}
	}
}
