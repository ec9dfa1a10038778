using Mobile11x11;
using System.Collections.Generic;

/// <summary>
/// After a season the players still injured are offered healing, one dialog each.
/// </summary>
public class HealPlayersManager : Singleton<HealPlayersManager>
{
	public bool NeedToShow
	{
		get { return Injured().Count > 0; }
	}

	public void ShowHealDialogs()
	{
		foreach (Player player in Injured())
			HealPlayerDialog.Show(player);
	}

	private static List<Player> Injured()
	{
		return Globals.Instance.State.Team.TeamList.FindAll(p => p.HasInjury);
	}
}
