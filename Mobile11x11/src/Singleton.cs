using UnityEngine;

/// <summary>
/// A plain class with one lazily made instance; Delete drops it, and the next Instance makes a
/// new one.
/// </summary>
public class Singleton<T> where T : class, new()
{
	protected static T _instance = null;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new T();
			}
			return _instance;
		}
	}

	/// <summary>Drops the instance; what it and the objects it holds listened to goes with it.</summary>
	public static void Delete()
	{
		if (_instance != null && !(_instance is EventManager))
		{
			EventManager.Instance.removeListenersOf(_instance);
		}
		_instance = null;
	}

	public void print(string message)
	{
		Debug.Log(message);
	}
}
