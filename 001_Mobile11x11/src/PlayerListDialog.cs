using Mobile11x11;

/// <summary>
/// The squad: every player with level and stamina; a player opens their profile.
/// </summary>
public class PlayerListDialog : ListDialog
{
	public static PlayerListDialog Show()
	{
		return Open<PlayerListDialog>("player_list_dialog");
	}

	protected override void Fill()
	{
		Title = "menu_team";
		foreach (Player player in Globals.Instance.State.Team.TeamList)
		{
			Player shown = player;
			AddRow(string.Format("{0} {1}  {2}  {3}%", player.FirstName, player.LastName, player.LevelWhisBonuses, player.Stamina), () => PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.PlayersList, shown));
		}
	}
}
