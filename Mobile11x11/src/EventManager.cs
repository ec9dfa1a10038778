using System;
using System.Collections.Generic;
using System.Reflection;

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

	/// <summary>
	/// Drops the listeners of owner and of the objects of its own classes that it holds, through
	/// and through: a deleted singleton and its parts hear nothing more.
	/// </summary>
	public void removeListenersOf(object owner)
	{
		HashSet<object> owned = new HashSet<object>(ReferenceEqualityComparer.Instance);
		Collect(owner, owner.GetType().Assembly, owned);
		_listeners.RemoveWhere(listener => listener.Target != null && owned.Contains(listener.Target));
	}

	private static void Collect(object value, Assembly assembly, HashSet<object> owned)
	{
		if (value == null || value is UnityEngine.Object || value.GetType().Assembly != assembly || !owned.Add(value))
		{
			return;
		}
		foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (!field.FieldType.IsValueType)
			{
				Collect(field.GetValue(value), assembly, owned);
			}
		}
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
