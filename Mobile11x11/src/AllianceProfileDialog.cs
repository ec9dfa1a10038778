/*
 * Opens an alliance's profile dialog. The player's own alliance, already held in
 * AllianceManager.Local, fills the content at once. Any other alliance shows a preloader, asks the
 * server for its info, and fills the content when the info event arrives. The dialog listens for
 * that event only while it waits.
 */
using Mobile11x11;

/// <summary>
/// An alliance's profile: the player's own at once, another one once the server sends it.
/// </summary>
public class AllianceProfileDialog : MainDialog
{
	private AllianceProfileContent _content;

	public static AllianceProfileDialog Show(long allianceId)
	{
		AllianceProfileDialog dialog = SelravexUIRoot.Instance.Mount<AllianceProfileDialog>("alliance_profile_dialog");
		// If the dialog can't be mounted, no request is sent and the caller gets null.
		if (dialog == null)
			return null;
		AllianceManager manager = Globals.Instance.State.Alliance;
		if (manager.Local.IsInited && manager.Local.ID == allianceId)
		{
			// _content is assigned in Awake, so this needs Awake to have run by the time Mount
			// returns.
			dialog._content.Init(true);
		}
		else
		{
			dialog.ShowContentPreloader();
			// The listener is registered before the request goes out, so the reply's event has a
			// handler to reach.
			EventManager.Instance.addEventListener(InGameEvent.SFS_ALLIANCE_INFO_WAS_RECIEVED, dialog.OnInfoReceived);
			SFSllxll.Instance.Send("RequestAllianceInfo", new common.Int64 { value = allianceId });
		}
		return dialog;
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		Title = "alliance_profile";
		_content = AddContent<AllianceProfileContent>(GlobalVars.AllianceProfileContentPath);
		SetContentPad(12, 12, 40, 15);
		// Leaving the alliance, or taking back the request to join it, closes its profile.
		EventManager.Instance.addEventListener(InGameEvent.UI_YOU_LEAVE_ALLIANCE, OnLeft);
	}

	private void OnLeft(ExtentionBehaviour.CallEventArgs args)
	{
		DestroyDialogNow();
	}

	private void OnInfoReceived(ExtentionBehaviour.CallEventArgs args)
	{
		// The listener removes itself first, so only the first reply fills the content.
		EventManager.Instance.removeEventListener(InGameEvent.SFS_ALLIANCE_INFO_WAS_RECIEVED, OnInfoReceived);
		HideContentPreloader();
		_content.Init(false);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		// This covers a dialog closed before the reply came; otherwise its handler would still be
		// called.
		EventManager.Instance.removeEventListener(InGameEvent.SFS_ALLIANCE_INFO_WAS_RECIEVED, OnInfoReceived);
		EventManager.Instance.removeEventListener(InGameEvent.UI_YOU_LEAVE_ALLIANCE, OnLeft);
	}
}
