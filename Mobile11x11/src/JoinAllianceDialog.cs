/// <summary>
/// For a player with no alliance: the way to find one, in the league's alliance rating.
/// </summary>
public class JoinAllianceDialog : MessageDialog
{
	public static JoinAllianceDialog Show()
	{
		return Show<JoinAllianceDialog>("join_alliance_dialog", "menu_guild", "alliance_join_text", "alliance_find", LeagueDialog.Show, "cancel");
	}
}
