using Mobile11x11;
using UnityEngine;

/// <summary>
/// The screen after a match or a replay: the result, with the rewards of a match played, and the
/// statistics, each a tab. Continue leaves the viewer: a match for its competition's screens, a
/// replay for where it was chosen.
/// </summary>
public class MatchStatisticDialog : MainTabsDialog
{
	public enum DialogType
	{
		End,
		StartMatch,
		Replay,
		StartReplay
	}

	private DialogType _type;

	public static MatchStatisticDialog Show(DialogType type)
	{
		MatchStatisticDialog dialog = SelravexUIRoot.Instance.Mount<MatchStatisticDialog>("match_statistic_dialog");
		dialog._type = type;
		dialog.AddTabsContent<MatchResultContent>(GlobalVars.MatchResultContentPath, "match_result", "match_result").Init(type);
		dialog.AddTabsContent<MatchStatisticContent>(GlobalVars.MatchStatisticContentPath, "match_statistic", "match_result").Init(type);
		DialogButton next = Utils.CreateDialogButton();
		next.Label.Alias = "continue";
		next.CloseDialogOnClick = false;
		EventDelegate.Add(next.Button.onClick, dialog.OnContinueClick);
		dialog.AddButtons(next);
		return dialog;
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		ShowCloseButton(false);
	}

	private void OnContinueClick()
	{
		if (_type == DialogType.End)
			GameManager.Instance.SetChainState(Globals.Instance.State.CurrentMatch.Type);
		DestroyDialog();
		GameManager.Instance.GoBack(Module);
	}
}
