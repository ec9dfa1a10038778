/*
 * Dialog shown when a league season ends; it hosts LeagueFinishContent. Show mounts the dialog and
 * stores the reward. Start then builds the frame, adds the content, passes the reward to it and
 * adds one closing button whose caption depends on whether a new record was set. Refreshes are
 * forwarded to the content so it can re-centre its total block.
 */
using selrizo;
using Selravex.UI;
using UnityEngine;
using selrizo;

public class LeagueFinishDialog : MainDialog
{
	SeasonReward seasonReward;

	public static void Show(SeasonReward seasonReward)
	{
		LeagueFinishDialog dlg = SelravexUIRoot.Instance.Mount<LeagueFinishDialog>("league_finish_dialog");
		// Assigned right after Mount returns. The content is built in Start rather than Awake so
		// this field is already set when Init reads it.
		dlg.seasonReward = seasonReward;
	}

	protected override void Start()
	{
		base.Start();
		CreateDialog();

		Title = "league_end_title";
		var content = AddContent<LeagueFinishContent>(GlobalVars.LeagueFinishContentPath);
		content.Init(seasonReward);

		SetContentPad(60, 240, 60, 55);

		bool hasNewRecord = seasonReward.new_record != null;
		DialogButton btn = Utils.CreateDialogButton();
		btn.CloseDialogOnClick = true;
		btn.Type = ButtonType.DialogGreen;
		// The single green button closes the dialog either way. Only its caption key changes with
		// new_record.
		btn.Label.Alias = hasNewRecord ? "league_new_record_take_reward" : "continue";
		AddButtons(btn);

		ShowCloseButton(false);
	}

	protected override void OnRefresh()
	{
		base.OnRefresh();
		GetComponentInChildren<LeagueFinishContent>().OnRefresh();
	}
}
