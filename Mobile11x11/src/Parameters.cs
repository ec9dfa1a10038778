/// <summary>
/// Fixed values of the game's rules.
/// </summary>
public static class Parameters
{
	/// <summary>The name the server gives the player's own team in lists it sends.</summary>
	public const string PLACEHOLDER_FOR_PLAYER_NAME = "%player%";

	/// <summary>Stamina runs from 0 to 100; below this the team's stamina can be regenerated.</summary>
	public const int STAMINA_REGENERATION_SHOW_THRESHOLD = 100;
}
