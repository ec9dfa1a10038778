using Mobile11x11;

/// <summary>
/// Asks before a transfer-market player is bought; OK sends the purchase.
/// </summary>
public class ConfirmTransferDialog : MessageDialog
{
	public static ConfirmTransferDialog Show(TransferSlot player)
	{
		ConfirmTransferDialog dialog = Show<ConfirmTransferDialog>("confirm_transfer_dialog", "transfer_buy_title", "transfer_buy_confirm", "buy",
			() => SFSllxll.Instance.Send(new selrizo.PurchaseKicker { id = player.Id, currency_type = player.PriceType }), "cancel");
		if (dialog != null)
			dialog.Label.Format(player.FirstName + " " + player.LastName, player.Price);
		return dialog;
	}

}
