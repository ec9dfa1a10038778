/*
 * Warns that the team has no free player slots and offers a button that leads to selling players.
 * Awake builds the dialog once it is mounted: it sets the title, fills the content with the
 * current roster size against the maximum, and adds one green button. Clicking that button runs
 * SellClick and then closes this dialog.
 */
using UnityEngine;
using Mobile11x11;

public class MaxPlayerSlotsDialog : MainDialog
{
	public static MaxPlayerSlotsDialog Show ()
	{
		return SelravexUIRoot.Instance.Mount<MaxPlayerSlotsDialog> ("max_player_slots");
	}

	protected override void Awake ()
	{
		base.Awake ();

		CreateDialog ();

		Title = "not_enough_slots";

		MaxPlayerSlotsContent contentPart = AddContent<MaxPlayerSlotsContent> (GlobalVars.MaxPlayerSlotsContentPath);
		// Reads the roster count and the size limit from the shared game state when the dialog is
		// built, so the numbers shown do not update while it stays open.
		contentPart.Init (Globals.Instance.State.Team.TeamList.Count, Globals.Instance.State.Team.MaxTeamSize);

		DialogButton button = Utils.CreateDialogButton ();
		button.Type = ButtonType.DialogGreen;
		EventDelegate.Add (button.Button.onClick, SellClick);
		button.CloseDialogOnClick = true;
		button.Label.Type = Selravex.UI.SelravexUILabel.Types.H3;
		button.Label.text = Localization.Get ("sale_players").String.ToUpper ();
		button.Width = 650;
		AddButtons (button);

		SetContentPad(50, 50, 50, 50);
	}

	void SellClick ()
	{
		// Closes an open player profile dialog first, so that it does not stay stacked above the
		// transfer screen.
		BaseDialog dlg = SelravexUIRoot.Instance.GetModuleComponent<PlayerProfileDialog> ();
		if (dlg != null) {
			dlg.DestroyDialog();
		}

		// Reuses an open transfer dialog by switching it to tab 1; otherwise it changes the game
		// state to the transfer screen, passing 1.
		dlg = SelravexUIRoot.Instance.GetModuleComponent<TransferDialog> ();

		if (dlg != null) {
			(dlg as TransferDialog).SelectTab (1);
		} else {
			GameManager.Instance.SetState(eGameState.E_TRANSFER, 1);
		}
	}
}
