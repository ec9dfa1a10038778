using Mobile11x11;

/// <summary>
/// Puts the alliance's advert in the chat, while adverts are left for today.
/// </summary>
public class AdsDialog : MessageDialog
{
	public static AdsDialog Show()
	{
		AllianceInfo alliance = Globals.Instance.State.Alliance.Local;
		AdsDialog dialog = Show<AdsDialog>("ads_dialog", "alliance_ads_title", "alliance_ads_text", "send", () =>
		{
			SFSllxll.Instance.SendServerMessage(alliance.Title, selrizo.ChatMessageType.ALLIANCE_ADS);
			alliance.AdsInfo.Left--;
		}, "cancel");
		if (dialog != null)
			dialog.Label.Format(alliance.AdsInfo.Left);
		return dialog;
	}
}
