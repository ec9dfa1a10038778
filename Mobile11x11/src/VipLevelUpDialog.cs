/// <summary>
/// Congratulates on a new VIP level, once for each level reached.
/// </summary>
public class VipLevelUpDialog : MessageDialog
{
	private const string SHOWN_LEVEL_KEY = "VipLevelShown";

	public static VipLevelUpDialog ShowIfNeed(int level)
	{
		if (level <= UnityEngine.PlayerPrefs.GetInt(SHOWN_LEVEL_KEY))
			return null;
		UnityEngine.PlayerPrefs.SetInt(SHOWN_LEVEL_KEY, level);
		UnityEngine.PlayerPrefs.Save();
		VipLevelUpDialog dialog = Show<VipLevelUpDialog>("vip_level_up_dialog", "vip_level_up_title", "vip_level_up_text", "ok", null);
		if (dialog != null)
			dialog.Label.Format(level);
		return dialog;
	}
}
