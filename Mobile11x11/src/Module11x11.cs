using System.Collections.Generic;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// A module of the game's UI: its elements by name, and whether it covers the whole screen.
/// </summary>
public class Module11x11 : SelravexUIModule
{
	public static class eParams
	{
		public const double ONE_MILLION = 1000000;
	}

	/// <summary>
	/// The module's elements by name: its child so named, with the component asked for. As a
	/// view's prefab would hold them, an element not there yet is added on first use.
	/// </summary>
	public class ElementMap : Dictionary<string, Transform>
	{
		internal Transform Root;

		public new Transform this[string name]
		{
			get { return Get<Transform>(name); }
		}

		public T Get<T>(string name) where T : Component
		{
			Transform element;
			if (!TryGetValue(name, out element))
			{
				element = FindChild(Root, name) ?? new GameObject(name).transform;
				if (element.parent == null && element != Root)
					element.SetParent(Root, false);
				base[name] = element;
			}
			T component = element.GetComponent<T>();
			return component != null ? component : element.gameObject.AddComponent<T>();
		}

		private static Transform FindChild(Transform parent, string name)
		{
			foreach (Transform child in parent.GetComponentsInChildren<Transform>(true))
			{
				if (child.name == name)
					return child;
			}
			return null;
		}
	}

	public bool fullscreenModule;
	private readonly ElementMap _elements = new ElementMap();

	public ElementMap Elements
	{
		get
		{
			_elements.Root = transform;
			return _elements;
		}
	}

	protected virtual void Awake()
	{
	}

	protected virtual void OnDestroy()
	{
		Elements.Clear();
	}
}
