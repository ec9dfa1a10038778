/*
 * Dialog around the current-league info content; OnRefresh forwards to that content so its time
 * label is re-centred after each refresh.
 */
using Selravex.UI;

public class CurrentLeagueInfoDialog : MainDialog
{
	public static void Show()
	{
		SelravexUIRoot.Instance.Mount<CurrentLeagueInfoDialog>("current_league_info_dialog", null);
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		Title = "current_league_title";
		AddContent<CurrentLeagueInfoContent>(GlobalVars.CurrentLeagueInfoContentPath);
		SetContentPad(60, 240, 80, 55);
	}

	protected override void OnRefresh()
	{
		base.OnRefresh();
		GetComponentInChildren<CurrentLeagueInfoContent>().OnRefresh();
	}
}
