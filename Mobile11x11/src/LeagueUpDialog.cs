/*
 * Mounts the league-up dialog. Awake builds its content and a single green "continue" button that
 * closes it. OnRefresh is forwarded to LeagueUpContent so it can realign its time caption after
 * layout.
 */
using UnityEngine;
using Selravex.UI;

public class LeagueUpDialog : MainDialog
{
	public static void Show()
	{
		SelravexUIRoot.Instance.Mount<LeagueUpDialog>("league_up_dialog");
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();

		Title = "league_congratulation";
		AddContent<LeagueUpContent>(GlobalVars.LeagueUpContentPath);
		SetContentPad(60,240,60,55);

		DialogButton btn = Utils.CreateDialogButton();
		btn.CloseDialogOnClick = true;
		btn.Type = ButtonType.DialogGreen;
		btn.Label.Alias = "continue";
		AddButtons(btn);
	}

	protected override void OnRefresh()
	{
		base.OnRefresh();
		GetComponentInChildren<LeagueUpContent>().OnRefresh();
	}
}
