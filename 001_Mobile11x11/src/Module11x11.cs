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

	/// <summary>The module's elements by name.</summary>
	public class ElementMap : Dictionary<string, Transform>
	{
		public T Get<T>(string name)
		{
			return this[name].GetComponent<T>();
		}
	}

	public bool fullscreenModule;
	public ElementMap Elements = new ElementMap();

	protected virtual void Awake()
	{
		foreach (Transform element in GetComponentsInChildren<Transform>(true))
		{
			Elements[element.name] = element;
		}
	}

	protected virtual void OnDestroy()
	{
		Elements.Clear();
	}
}
