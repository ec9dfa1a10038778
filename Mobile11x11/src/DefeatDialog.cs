/// <summary>
/// Tells the player the season ended in defeat: the team drops down.
/// </summary>
public class DefeatDialog : MessageDialog
{
	public static DefeatDialog Show()
	{
		return Show<DefeatDialog>("defeat_dialog", "league_changed", "league_defeat_text", "ok", null);
	}
}
