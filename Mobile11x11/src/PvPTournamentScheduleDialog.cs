using Mobile11x11;
using selrizo;
using Selravex;

/// <summary>
/// The schedule of the player's PvP tournament: its matches as pairs, the widest stage first,
/// with the scores of those played. Each schedule from the server redraws it.
/// </summary>
public class PvPTournamentScheduleDialog : ListDialog
{
	public static PvPTournamentScheduleDialog Show()
	{
		return Open<PvPTournamentScheduleDialog>("pvp_tournament_schedule_dialog");
	}

	protected override void Awake()
	{
		base.Awake();
		RedrawOn(InGameEvent.SFS_PVP_TOURNAMENTS_SCHEDULE_UPDATE);
		// A tournament that has ended is shown as the manager took it at its end.
		if (Globals.Instance.State.PvPTournamentManager.IsInTournament)
			Globals.Instance.State.PvPTournamentManager.UpdateTournamentSchedule();
	}

	protected override void Fill()
	{
		Title = "pvp_tournament_schedule";
		foreach (TournamentPairItem item in _grid.GetComponentsInChildren<TournamentPairItem>())
		{
			item.transform.parent = null;
			Destroy(item.gameObject);
		}
		PVPTournamentData data = Globals.Instance.State.PvPTournamentManager.TournamentData;
		if (data == null || data.Schedule == null)
			return;
		System.Collections.Generic.List<PvPTournamentMatch> matches = data.Schedule.Matches;
		matches.Reverse();
		foreach (PvPTournamentMatch match in matches)
		{
			TournamentPairItem item = _grid.gameObject.AddChild<TournamentPairItem>(GlobalVars.TournamentPairItemPath);
			item.SetData(data.Schedule.GetPair(match), match.state == MatchState.FINISHED);
		}
		_grid.Reposition();
	}
}
