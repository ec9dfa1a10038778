using Mobile11x11;

/// <summary>
/// The VIP levels: the boosters that reach each and its bonuses.
/// </summary>
public class VipInfoDialog : ListDialog
{
	public static VipInfoDialog Show()
	{
		VipInfoDialog dialog = SelravexUIRoot.Instance.Mount<VipInfoDialog>("vip_info_dialog");
		if (dialog == null)
			return null;
		dialog.Title = "vip_info_title";
		foreach (VipLevelParm level in Globals.Instance.Parms.VipLevels)
			dialog.AddRow(Localization.Format("vip_level_info", level.Level, level.Boosters, level.MoneyBonus, level.ExpBonusFactor, level.PvPBonusFactor), null);
		return dialog;
	}
}
