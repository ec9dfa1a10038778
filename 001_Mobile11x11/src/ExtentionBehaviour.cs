using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour that raises events by id to the listeners added to it.
/// </summary>
public class ExtentionBehaviour : MonoBehaviour
{
	public class CallEventArgs
	{
		public int EventId { get; private set; }
		public object Content { get; private set; }

		public CallEventArgs(int eventId, object content)
		{
			EventId = eventId;
			Content = content;
		}
	}

	/// <summary>The tick a timer raises once a second.</summary>
	public static readonly int TIMER_TICK = 0;
	/// <summary>The event of a counting timer: its tick.</summary>
	public static readonly int EventCounter = TIMER_TICK;

	private readonly Dictionary<int, List<Action<CallEventArgs>>> _listeners = new Dictionary<int, List<Action<CallEventArgs>>>();

	public void addEventListener(int eventId, Action<CallEventArgs> listener)
	{
		List<Action<CallEventArgs>> list;
		if (!_listeners.TryGetValue(eventId, out list))
		{
			_listeners[eventId] = list = new List<Action<CallEventArgs>>();
		}
		if (!list.Contains(listener))
		{
			list.Add(listener);
		}
	}

	public void removeEventListener(int eventId, Action<CallEventArgs> listener)
	{
		List<Action<CallEventArgs>> list;
		if (_listeners.TryGetValue(eventId, out list))
		{
			list.Remove(listener);
		}
	}

	public void callEvent(int eventId, object content = null)
	{
		List<Action<CallEventArgs>> list;
		if (!_listeners.TryGetValue(eventId, out list))
		{
			return;
		}
		CallEventArgs args = new CallEventArgs(eventId, content);
		foreach (Action<CallEventArgs> listener in list.ToArray())
		{
			listener(args);
		}
	}

	protected virtual void OnDestroy()
	{
		_listeners.Clear();
	}
}
