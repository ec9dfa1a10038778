/// <summary>
/// Master class states: none, or league open.
/// </summary>
public enum eMCState {
	MC_NONE,
	MC_LEAGUE_OPEN
}
