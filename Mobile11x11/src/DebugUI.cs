/// <summary>
/// The debug switches of a test build; all off in a player's game.
/// </summary>
public static class DebugUI
{
	/// <summary>A PvP search finds a bot instead of a player.</summary>
	public static bool UseBotInPvp = false;
	/// <summary>Friendly and championship matches are played as debug matches.</summary>
	public static bool IsDebugMatch = false;
	/// <summary>Matches other than PvP skip the viewer.</summary>
	public static bool DontShowViewer = false;
}
