using UnityEngine;

/// <summary>
/// The screen resolution the game started with; ReinitGame resets the screen to it.
/// </summary>
public static class ResolutionInfo
{
	private static readonly Resolution Initial = Screen.currentResolution;

	public static void Reset()
	{
		Screen.SetResolution(Initial.width, Initial.height, Screen.fullScreen);
	}
}
