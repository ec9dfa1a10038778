using System;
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

	private readonly EventListeners<int> _listeners = new EventListeners<int>();

	public void addEventListener(int eventId, Action<CallEventArgs> listener)
	{
		_listeners.Add(eventId, listener);
	}

	public void removeEventListener(int eventId, Action<CallEventArgs> listener)
	{
		_listeners.Remove(eventId, listener);
	}

	public void callEvent(int eventId, object content = null)
	{
		_listeners.Call(eventId, eventId, content);
	}

	protected virtual void OnDestroy()
	{
		_listeners.Clear();
	}
}
