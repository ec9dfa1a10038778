using Mobile11x11;
using selrizo;

/// <summary>
/// The master class: for each player, the trainings open to them now, with their price;
/// choosing one starts it.
/// </summary>
public class MasterClassDialog : ListDialog
{
	public static MasterClassDialog Show()
	{
		return Open<MasterClassDialog>("master_class_dialog");
	}

	protected override void Fill()
	{
		Title = "master_class_title";
		MasterClassParms parms = Globals.Instance.Parms.MasterClassParms;
		MasterClassType[] types = { MasterClassType.POSITION_TRAINING, MasterClassType.PERK_TRAINING, MasterClassType.TALENT_TRAINING };
		foreach (Player player in Globals.Instance.State.Team.TeamList)
		{
			foreach (MasterClassType type in types)
			{
				if (!parms.IsTrainAvailable(type, player))
					continue;
				Player trained = player;
				MasterClassType chosen = type;
				AddRow(string.Format("{0} {1}: {2}  {3}", player.FirstName, player.LastName, Localization.Get("master_class_" + type.ToString().ToLowerInvariant()).String, parms.GetTrainPrice(type, player)),
					() => SFSllxll.Instance.Send(new MasterClassStartRequest { type = chosen, kicker_id = trained.PlayerId }));
			}
		}
	}
}
