/*
 * Mounts the league overview dialog. Awake builds the frame and adds a LeagueInfoContent with the
 * "leagues" title key; that content populates itself in its own Awake.
 */
using selrizo;
using UnityEngine;
using Selravex.UI;

public class LeagueInfoDialog : MainDialog
{
	public static void Show()
	{
		SelravexUIRoot.Instance.Mount<LeagueInfoDialog>("league_info_dialog");
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();

		Title = "leagues";
		AddContent<LeagueInfoContent>(GlobalVars.LeagueInfoContentPath);
		SetContentPad(20, 20,30,30);
	}
}
