/*
 * Requests one championship division from the server and fills the list when it arrives. Each
 * reply is stored as the current division in the global championship state and redrawn as one row
 * per participant. The listener stays until the dialog is destroyed, so every later division event
 * redraws the rows again.
 */
using Mobile11x11;
using selrizo;

/// <summary>
/// The championship division: asked of the server, then its teams with their points, wins,
/// draws and losses.
/// </summary>
public class ChampionshipDialog : ListDialog
{
	public static ChampionshipDialog ShowWithRequest(int division)
	{
		ChampionshipDialog dialog = SelravexUIRoot.Instance.Mount<ChampionshipDialog>("championship_dialog");
		if (dialog == null)
			return null;
		dialog.Title = "championship_title";
		dialog.ShowContentPreloader();
		EventManager.Instance.addEventListener(InGameEvent.SFS_CHAMPIONSHIP_DIVISION_SCHEDULED, dialog.OnDivision);
		SFSllxll.Instance.Send("GetChampionshipDivision", new common.Int32 { value = division });
		return dialog;
	}

	private void OnDivision(ExtentionBehaviour.CallEventArgs args)
	{
		HideContentPreloader();
		ChampionshipDivision division = args.Content as ChampionshipDivision;
		Globals.Instance.State.Championship.CurrentDivision = new DivisionData(division);
		// Old rows are cleared first, so a repeated event doesn't append a second table.
		ClearRows();
		foreach (Participant participant in division.participants)
			AddRow(string.Format("{0}  {1}  {2}/{3}/{4}", participant.id, participant.score, participant.wins, participant.draws, participant.loses), null);
	}

	protected override void OnDestroy()
	{
		EventManager.Instance.removeEventListener(InGameEvent.SFS_CHAMPIONSHIP_DIVISION_SCHEDULED, OnDivision);
		base.OnDestroy();
	}
}
