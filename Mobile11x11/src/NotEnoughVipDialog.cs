/*
 * Warns that a higher VIP rank is needed, offering a cancel button and a button that opens the
 * payment screen. Everything is built in Awake, so Show only has to mount the dialog. The window
 * close button is hidden, and the cancel button sits to the left of the raise button.
 */
using UnityEngine;
using Mobile11x11;

public class NotEnoughVipDialog : MainDialog
{
	NotEnoughVipContent _notEnoughVipContent;

	public static NotEnoughVipDialog Show ()
	{
		NotEnoughVipDialog dlg = SelravexUIRoot.Instance.Mount<NotEnoughVipDialog>("not_enough_vip_dialog");

		return dlg;
	}

	protected override void Awake ()
	{
		base.Awake ();

		CreateDialog ();

		Title = "attention";

		_notEnoughVipContent = AddContent<NotEnoughVipContent>(GlobalVars.NotEnoughVipContentPath);
		ShowCloseButton (false);
		SetContentPad(200, 200, 63, 63);
		
		DialogButton okButton = Utils.CreateDialogButton();
		okButton.Type = ButtonType.DialogGreen;
		okButton.Label.Alias = "vip_raise";
		// Both buttons size themselves from their label text, with 60 of extra horizontal space.
		okButton.AdjustWidthToLabel (60, 0);
		EventDelegate.Add (okButton.Button.onClick, OnContinueClick);

		DialogButton cancelButton = Utils.CreateDialogButton();
		cancelButton.Type = ButtonType.DialogBlue;
		cancelButton.Label.Alias = "cancel_vip";
		cancelButton.AdjustWidthToLabel (60, 0);
		
		DialogButton[] buttons = { cancelButton, okButton };
		AddButtons (buttons);
		(dlgScript as BaseDialogScript).ButtonsTable.padding.x = 15;
	}

	/// <summary>
	/// Switching the game state to payment is the only action taken here; nothing closes the dialog
	/// directly.
	/// </summary>
	private void OnContinueClick ()
	{
		GameManager.Instance.SetState (eGameState.E_PAYMENT);
	}
}
