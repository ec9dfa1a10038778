using Mobile11x11;

/// <summary>
/// Asks before boosters are spent: for the transfer market, on a new list of players.
/// </summary>
public class ConfirmResourceUseDialog : MessageDialog
{
	public enum ConfirmType
	{
		Transfer,
	}

	public static ConfirmResourceUseDialog Show(ConfirmType type)
	{
		int price = Globals.Instance.State.Transfer.GetNextRefreshPrice();
		ConfirmResourceUseDialog dialog = Show<ConfirmResourceUseDialog>("confirm_resource_use_dialog", "attention", "transfer_refresh_confirm", "ok",
			() => SFSllxll.Instance.Send(new selrizo.GenerateTransfer { boosters = true }), "cancel");
		if (dialog != null)
			dialog.Label.Format(price);
		return dialog;
	}
}
