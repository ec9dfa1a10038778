using Mobile11x11;
using System;
using System.Collections.Generic;

/// <summary>
/// Picks a player for a set-piece role from those offered; the filter narrows them by line.
/// </summary>
public class ChoosePlayerDialog : ListDialog
{
	public static FilterType FilterType = FilterType.eAll;

	public static ChoosePlayerDialog Show(List<Player> players, Action<Player> onSelect, FootballerRole role)
	{
		ChoosePlayerDialog dialog = SelravexUIRoot.Instance.Mount<ChoosePlayerDialog>("choose_player_dialog");
		if (dialog == null)
			return null;
		dialog.Title = "role_" + role.ToString().ToLowerInvariant();
		foreach (Player player in players.FindAll(p => Utils.CheckPlayerPosition(p, FilterType)))
		{
			Player chosen = player;
			dialog.AddRow(string.Format("{0} {1}  {2}", player.FirstName, player.LastName, player.LevelWhisBonuses), () => onSelect(chosen), true);
		}
		return dialog;
	}
}
