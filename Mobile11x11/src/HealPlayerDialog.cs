using Mobile11x11;

/// <summary>
/// Offers to heal an injured player: a doctor (or a surgeon for a heavy injury) heals for
/// free when the club has one; otherwise the player's healing is bought with boosters.
/// </summary>
public class HealPlayerDialog : MessageDialog
{
	public static HealPlayerDialog Show(Player player)
	{
		eShopProblems problems;
		Globals.Instance.CkPlayerHealAvailabilityBySpec(player, out problems);
		HealPlayerDialog dialog = Show<HealPlayerDialog>("heal_player_dialog", "heal_player_title", "heal_player_text", "heal", () => Heal(player), "cancel");
		if (dialog != null)
			dialog.Label.Format(player.FirstName + " " + player.LastName, problems == eShopProblems.E_NONE ? 0 : player.FinishHealingCost);
		return dialog;
	}

	private static void Heal(Player player)
	{
		eShopProblems problems;
		int cost;
		Globals.Instance.CkPlayerHealAvailabilityBySpec(player, out problems);
		if (problems == eShopProblems.E_NONE || Globals.Instance.CkPlayerHealAvailabilityByCost(player, out problems, out cost))
			SFSllxll.Instance.HealInjuryRequest(player);
		else
			Utils.ShowProblemDialog(problems, cost);
	}
}
