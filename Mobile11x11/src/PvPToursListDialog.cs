using System;
using Mobile11x11;

/// <summary>
/// The PvP tournaments the player may see, with their places taken: a row joins its tournament,
/// or leaves the one the player is in; a tournament in its cooldown shows the time left. The
/// server's list and the player's joining and leaving refresh it.
/// </summary>
public class PvPToursListDialog : ListDialog
{
	private static readonly InGameEvent[] Updates =
	{
		InGameEvent.SFS_PVP_TOURNAMENTS_LIST_UPDATE,
		InGameEvent.SFS_PVP_TOURNAMENTS_JOIN,
		InGameEvent.SFS_PVP_TOURNAMENTS_LEAVE,
	};

	public static PvPToursListDialog Show()
	{
		return Open<PvPToursListDialog>("pvp_tours_list_dialog");
	}

	protected override void Awake()
	{
		base.Awake();
		RedrawOn(Updates);
		Globals.Instance.State.PvPTournamentManager.UpdateTournamentList();
	}

	protected override void Fill()
	{
		Title = "pvp_tournaments";
		PVPTournamentManager manager = Globals.Instance.State.PvPTournamentManager;
		foreach (PvPTournamentParamItem item in Globals.Instance.Parms.PvPTournamentParams.PvpTourItems)
		{
			if (!item.IsTournamentVisible())
				continue;
			PvPTournamentParamItem tour = item;
			string text = string.Format("{0} {1}/{2}", Localization.Get(item.NameAlias).String, manager.GetParticipantsCountById(item.id), item.MaxCountParticipants);
			int cooldown = manager.GetCooldownById(item.id);
			if (manager.IsInTournament && manager.CurrentTournamentsID == item.id)
				AddRow(text + " " + Localization.Get("leave").String, manager.LeaveTournament);
			else if (cooldown > 0)
				AddRow(text + " " + Utils.FormatTime(cooldown, null, "time", true, null, false, 2), null);
			else
				AddRow(text, () => Join(tour));
		}
	}

	/// <summary>A tournament whose requirements the player misses shows what he lacks instead.</summary>
	private static void Join(PvPTournamentParamItem tour)
	{
		eShopProblems problems = tour.CheckRequirements();
		if (problems != eShopProblems.E_NONE)
			Utils.ShowProblemDialog(problems);
		else
			Globals.Instance.State.PvPTournamentManager.JoinTournament(tour.id);
	}
}
