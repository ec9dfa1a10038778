using selrizo;

/// <summary>
/// A player's profile as the league reads it at login: the detailed profile and the end of
/// the current season (server milliseconds).
/// </summary>
public class PublicProfile
{
	public DetailedProfile detailed_profile;
	public long season_end_date;
}
