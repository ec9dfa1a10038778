using System;
using System.Collections.Generic;

/// <summary>
/// Listeners by event: each is added once, and an event calls its listeners in the order they
/// were added, those added or removed meanwhile not affecting the call under way.
/// </summary>
public class EventListeners<TKey>
{
	private readonly Dictionary<TKey, List<Action<ExtentionBehaviour.CallEventArgs>>> _listeners = new Dictionary<TKey, List<Action<ExtentionBehaviour.CallEventArgs>>>();

	public void Add(TKey key, Action<ExtentionBehaviour.CallEventArgs> listener)
	{
		List<Action<ExtentionBehaviour.CallEventArgs>> list;
		if (!_listeners.TryGetValue(key, out list))
		{
			_listeners[key] = list = new List<Action<ExtentionBehaviour.CallEventArgs>>();
		}
		if (!list.Contains(listener))
		{
			list.Add(listener);
		}
	}

	public void Remove(TKey key, Action<ExtentionBehaviour.CallEventArgs> listener)
	{
		List<Action<ExtentionBehaviour.CallEventArgs>> list;
		if (_listeners.TryGetValue(key, out list))
		{
			list.Remove(listener);
		}
	}

	public void Call(TKey key, int eventId, object content)
	{
		List<Action<ExtentionBehaviour.CallEventArgs>> list;
		if (!_listeners.TryGetValue(key, out list))
		{
			return;
		}
		ExtentionBehaviour.CallEventArgs args = new ExtentionBehaviour.CallEventArgs(eventId, content);
		foreach (Action<ExtentionBehaviour.CallEventArgs> listener in list.ToArray())
		{
			listener(args);
		}
	}

	/// <summary>Drops every listener that matches, whatever its event.</summary>
	public void RemoveWhere(Predicate<Action<ExtentionBehaviour.CallEventArgs>> match)
	{
		foreach (List<Action<ExtentionBehaviour.CallEventArgs>> list in _listeners.Values)
		{
			list.RemoveAll(match);
		}
	}

	public void Clear()
	{
		_listeners.Clear();
	}
}
