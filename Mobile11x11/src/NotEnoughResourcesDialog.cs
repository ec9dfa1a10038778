/*
 * Tells the player they lack money, XP or union points and offers to buy the difference with
 * boosters. Two Show overloads mount the dialog and call the matching CreateDialog. One overload
 * takes a shop problem and a target object; the other takes a currency and cost directly. Both set
 * the title, add the content, pass the content this dialog and the exchange callback, and hand the
 * content the green buy button. All purchase logic lives in the content; the button only forwards
 * the click to it.
 */
using UnityEngine;
using Mobile11x11;

public class NotEnoughResourcesDialog : MainDialog
{
	NotEnoughResourcesContent notEnoughResourcesContent;

	public static void Show (eShopProblems problem, System.Object _object, System.Action onExchange)
	{
		NotEnoughResourcesDialog dlg = SelravexUIRoot.Instance.Mount<NotEnoughResourcesDialog>("not_enough_resources_dialog");
		if (dlg != null)
		{
			dlg.CreateDialog (problem, _object, onExchange);
		}
	}

	/// <summary>
	/// Returns the mounted dialog, which is null when Mount fails.
	/// </summary>
	public static NotEnoughResourcesDialog Show (eCurrency type, long value, string alias, System.Action onExchange)
	{
		NotEnoughResourcesDialog dlg = SelravexUIRoot.Instance.Mount<NotEnoughResourcesDialog>("not_enough_resources_dialog");
		if (dlg != null)
		{
			dlg.CreateDialog (type, value, alias, onExchange);
		}
		return dlg;
	}

	protected void CreateDialog (eShopProblems problem, System.Object _object, System.Action onExchange)
	{
		CreateDialog ();
		// The title needs an exact match with one problem value, while the content tests
		// individual flags, so a combined flag value leaves the title unset.
		if (problem == eShopProblems.E_NOT_ENOUGH_RESOURCES_MONEY) {
			Title = "not_enough_resources_money_title";
		} else if (problem == eShopProblems.E_NOT_ENOUGH_RESOURCES_XP) {
			Title = "not_enough_resources_xp_title";
		} else if (problem == eShopProblems.E_NOT_ENOUGH_RESOURCES_UNION_POINTS) {
			Title = "not_enough_resources_unionpoints_title";
		}
		SetContentPad(80, 80, 80, 80);
		notEnoughResourcesContent = AddContent<NotEnoughResourcesContent>(GlobalVars.NotEnoughResourcesContentPath);

		notEnoughResourcesContent.Dlg = this;
		notEnoughResourcesContent.OnExchange = onExchange;

		Debug.Log(_object.GetType().ToString());

		// The object is tried as a building, then as a player, then as a stadium upgrade
		// parameter, and the first match picks the content Init overload.
		Building building = _object as Building;
		if (building != null) {
			notEnoughResourcesContent.Init (problem, building);
		} else {
			Player player = _object as Player;
			if (player != null) {
				notEnoughResourcesContent.Init (problem, player);
			} else {
				StadiumUpgradeParm parm = _object as StadiumUpgradeParm;
				if (parm != null) {
					notEnoughResourcesContent.Init (problem, parm);
				}
			}
		}
		DialogButton button = Utils.CreateDialogButton();
		button.Type = ButtonType.DialogGreen;
		// The click sound is cleared here because the content plays it itself, and only when the
		// exchange request is actually sent.
		button.Sound = null;
		EventDelegate.Add(button.Button.onClick, ByResourcesBtnClick);
		// The dialog stays open after a click; the content closes it when the exchange succeeds or
		// when boosters run short.
		button.CloseDialogOnClick = false;
		button.Label.Alias = "not_enough_resources_btn_text";
		DialogButton[] buttons = {
			button
		};
		AddButtons(buttons);
		// The content keeps the button so it can disable it while a request is pending.
		notEnoughResourcesContent.DlgBtn = button;
	}

	/// <summary>
	/// Builds the same layout with tighter padding and passes the currency, cost and message alias
	/// straight to the content.
	/// </summary>
	protected void CreateDialog (eCurrency type, long value, string alias, System.Action onExchange)
	{
		CreateDialog ();
		if (type == eCurrency.E_MONEY) {
			Title = "not_enough_resources_money_title";
		} else if (type == eCurrency.E_XP) {
			Title = "not_enough_resources_xp_title";
		} else if (type == eCurrency.E_UNION_POINTS) {
			Title = "not_enough_resources_unionpoints_title";
		}
		SetContentPad(30, 30, 30, 30);
		notEnoughResourcesContent = AddContent<NotEnoughResourcesContent>(GlobalVars.NotEnoughResourcesContentPath);
		notEnoughResourcesContent.Dlg = this;
		notEnoughResourcesContent.OnExchange = onExchange;
		notEnoughResourcesContent.Init (type, value, alias);

		DialogButton button = Utils.CreateDialogButton();
		button.Type = ButtonType.DialogGreen;
		EventDelegate.Add(button.Button.onClick, ByResourcesBtnClick);
		button.CloseDialogOnClick = false;
		button.Label.Alias = "not_enough_resources_btn_text";
		DialogButton[] buttons = {
			button
		};
		AddButtons(buttons);
		notEnoughResourcesContent.DlgBtn = button;
	}
	

	public void ByResourcesBtnClick ()
	{
		notEnoughResourcesContent.ByResources ();
	}
}
