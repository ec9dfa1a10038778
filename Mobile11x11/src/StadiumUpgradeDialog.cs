using Mobile11x11;
using selrizo;

/// <summary>
/// The stadium's parts at their levels, with the price of the next; a part being built shows
/// its time left instead.
/// </summary>
public class StadiumUpgradeDialog : ListDialog
{
	public static StadiumUpgradeDialog Show()
	{
		return Open<StadiumUpgradeDialog>("stadium_upgrade_dialog");
	}

	protected override void Fill()
	{
		Title = "stadium_upgrade_title";
		foreach (StadiumUpgrade upgrade in Globals.Instance.State.StadiumUpgrades.Upgrades)
		{
			string name = Localization.Get("stadium_" + upgrade.Parm.Type.ToString().ToLowerInvariant()).String;
			if (upgrade.TimeLeft > 0)
			{
				AddRow(name + "  " + Utils.FormatTime((long)upgrade.TimeLeft), null);
				continue;
			}
			int part = (int)upgrade.Parm.Type;
			AddRow(string.Format("{0}  {1}  {2}", name, upgrade.Level, upgrade.GetNextLevelUpgradePrice()),
				() => SFSllxll.Instance.Send(new BuildRequest { building_id = part, type = BuildType.Build }));
		}
	}
}
