using UnityEngine;

/// <summary>
/// A MonoBehaviour with one instance: the one already in the scene, or one made on its own object
/// when first asked for. A persistent one survives scene loads.
/// </summary>
public class MonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	protected static T _instance = null;

	private readonly bool _persistent;

	public MonoBehaviourSingleton() : this(true)
	{
	}

	public MonoBehaviourSingleton(bool persistent)
	{
		_persistent = persistent;
	}

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<T>();
			}
			if (_instance == null)
			{
				_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				if ((_instance as MonoBehaviourSingleton<T>)._persistent)
				{
					DontDestroyOnLoad(_instance.gameObject);
				}
			}
			return _instance;
		}
	}

	public static void Delete()
	{
		if (_instance != null)
		{
			Destroy(_instance.gameObject);
		}
		_instance = null;
	}
}
