using Mobile11x11;

/// <summary>
/// Asks before a player of the squad is sold for its price; OK sends the sale.
/// </summary>
public class ConfirmSellDialog : MessageDialog
{
	public static ConfirmSellDialog Show(Player player)
	{
		ConfirmSellDialog dialog = Show<ConfirmSellDialog>("confirm_sell_dialog", "sale_players", "sell_player_confirm", "sell",
			() => SFSllxll.Instance.Send("SellKicker", new selrizo.UpdateKicker { kicker_id = player.PlayerId }), "cancel");
		if (dialog != null)
			dialog.Label.Format(player.FirstName + " " + player.LastName, player.SellPrice);
		return dialog;
	}
}
