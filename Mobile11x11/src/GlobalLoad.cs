using System.IO;
using UnityEngine;

/// <summary>
/// Loads the game's assets by path from Resources. A path may carry its file's extension
/// (".prefab", ".png"), which Resources does not take.
/// </summary>
public static class GlobalLoad
{
	public static TM Get<TM>(string path) where TM : Object
	{
		return Get<TM>(path, string.Empty);
	}

	/// <summary>
	/// bundle names the asset bundle the asset comes from; the game's assets are all in
	/// Resources, so it is not read.
	/// </summary>
	public static TM Get<TM>(string path, string bundle) where TM : Object
	{
		string extension = Path.GetExtension(path);
		string resource = extension.Length > 0 ? path.Substring(0, path.Length - extension.Length) : path;
		TM asset = Resources.Load<TM>(resource);
		if (asset == null && typeof(TM) != typeof(GameObject))
		{
			Debug.LogWarning("GlobalLoad: no asset at " + path);
		}
		return asset;
	}
}
