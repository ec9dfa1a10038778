/*
 * Shows a technical win or loss screen after a match and decides where the game goes when the
 * player continues. Show mounts the dialog, and Init then adds the TechIssueContent, sets the
 * title and the continue button, and pauses match playback if the match is being viewed. Inside a
 * PvP tournament the button counts down to a PvP timeout and continues on its own when the
 * countdown ends. ContinueClick clears match data, picks a league or tournament chain state or the
 * main screen, and destroys the dialog.
 */
using Mobile11x11;
using Selravex.Utils;
using System;
using UnityEngine;
using Viewer;

public class TechIssueDialog : MainDialog
{
	public enum DialogType
	{
		Match,
		Replay
	}

	public enum TechIssueType
	{
		InvalidTeam,
		TechLoss,
		TechWin
	}

	private TechIssueContent _resultContent;

	private DialogButton btnContinue;

	/// <summary>
	/// Holds the most recently mounted instance.
	/// </summary>
	private static TechIssueDialog _dlg;

	private bool _win;

	private TechIssueType issueType;

	private DialogType _dialogType;

	public static void Show(TechIssueType type)
	{
		_dlg = SelravexUIRoot.Instance.Mount<TechIssueDialog>("tech_issue_dialog");
		if (_dlg != null)
		{
			_dlg.Init(type);
		}
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		TabButtonWidth = 410;
		ShowCloseButton(false);
		dialogScript.InfoBtn.gameObject.SetActive(false);
	}

	/// <summary>
	/// The content is added here rather than in Awake because InitTechIssue calls its Init at once,
	/// so it must exist first. The _isTeamIssue parameter is not read.
	/// </summary>
	private void Init(TechIssueType type, bool _isTeamIssue = false)
	{
		_resultContent = AddContent<TechIssueContent>(GlobalVars.TechIssueContentPath);
		InitTechIssue(type);
		SetContentPad(27, 27, 20, 24);
		ButtonsPadBottom = 40;
		if (GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW)
		{
			Singleton<TimeController>.Instance.Pause = true;
		}
	}

	private void InitTechIssue(TechIssueType type)
	{
		Debug.Log("TechIssueDialog");
		issueType = type;
		DialogButton[] array = null;
		_win = issueType == TechIssueType.TechWin;
		if (_win)
		{
			Title = "technical_win";
		}
		else
		{
			Title = "technical_lose";
		}
		btnContinue = Utils.CreateDialogButton();
		btnContinue.Type = ButtonType.DialogGreen;
		// The dialog is not closed by the button itself, because ContinueClick must first change
		// the game state and then destroy the dialog.
		btnContinue.CloseDialogOnClick = false;
		if (Singleton<Globals>.Instance.State.PvPTournamentManager.IsInTournament)
		{
			btnContinue.Label.Alias = "continue_timer";
			btnContinue.Label.Format(string.Empty);
			GlobalTimer.Instance.addEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, UpdateTimer);
			// This sets the deadline that UpdateTimer counts down to.
			Singleton<Globals>.Instance.TimeInfo.SetPvPStartTime(Singleton<InternalSettings>.Instance.PvPTimeout);
		}
		else
		{
			btnContinue.Label.Alias = "continue";
		}
		_resultContent.Init(type);
		btnContinue.Width = 680;
		EventDelegate.Add(btnContinue.Button.onClick, OnContinueClick);
		array = new DialogButton[1]
		{
			btnContinue
		};
		AddButtons(array);
	}


	/// <summary>
	/// Shows the seconds left until the PvP start time on the button. For example, with the start
	/// time at 1000 and the current time at 995, the button shows 5. At zero or below, it stops
	/// listening and continues as if clicked.
	/// </summary>
	private void UpdateTimer(ExtentionBehaviour.CallEventArgs args)
	{
		long secondsLeft = Singleton<Globals>.Instance.TimeInfo.PvPStartTime - GlobalTimer.Instance.UnixTimeS;
		btnContinue.Label.Format(secondsLeft);
		if (secondsLeft <= 0)
		{
			btnContinue.Label.Format(string.Empty);
			GlobalTimer.Instance.removeEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, UpdateTimer);
			ContinueClick();
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		// The listener is removed here as well, because the dialog can be destroyed before the
		// countdown reaches zero.
		GlobalTimer.Instance.removeEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, UpdateTimer);
	}

	public void OnContinueClickAndDestroyNow()
	{
		ContinueClick();
	}

	public void OnContinueClick()
	{
		ContinueClick();
	}

	/// <summary>
	/// Runs two separate branches, one for when the team builder dialog is open and one for when
	/// the game is in match view. In the builder branch, an invalid team is treated like a win and
	/// returns through the chain state. Other losses go to the main screen, and a tournament loss
	/// also sets a flag so the main screen shows the reward window.
	/// </summary>
	private void ContinueClick()
	{
		Debug.Log("on cont click");
		// Outside a tournament the league's match type is used, which SetState maps to the league chain.
		eMatchType matchType = ((!Singleton<Globals>.Instance.State.PvPTournamentManager.IsInTournament) ? eMatchType.PVP_LEAGUE : eMatchType.PVP_TOURNAMENT);
		eMatchType eMatchType2 = matchType;
		Debug.Log("<color=white>TechIssue: issueType:" + issueType + " matchType:" + matchType + " Win:" + _win + " state:" + GameManager.Instance.CurrentState.state + "</color>");
		// Replay and match data are cleared before any state change.
		Clear();
		BuilderDialog moduleComponent = SelravexUIRoot.Instance.GetModuleComponent<BuilderDialog>();
		if (moduleComponent != null)
		{
			moduleComponent.Close();
			GameManager.Instance.CleanState();
			if (_win || issueType == TechIssueType.InvalidTeam)
			{
				SetState(eMatchType2);
				GameManager.Instance.GoBack(base.Module);
			}
			else
			{
				if (eMatchType2 == eMatchType.PVP_TOURNAMENT)
				{
					Singleton<Globals>.Instance.State.PvPTournamentManager.NeedToShowRewardWindowOnMainGUI = true;
				}
				GameManager.Instance.SetState(eGameState.E_MAIN_SCREEN);
			}
		}
		// The state is checked again after the builder branch, which may already have changed it.
		if (GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW)
		{
			GameManager.Instance.CleanState();
			MonoBehaviourSingleton<ViewerController>.Instance.ResetPlayersData();
			if (_win)
			{
				SetState(eMatchType2);
				GameManager.Instance.GoBack(base.Module);
			}
			else
			{
				Debug.Log("<color=white>TechIssue: Trensfering to Main GUI </color>");
				GameManager.Instance.SetState(eGameState.E_MAIN_SCREEN);
			}
		}
		Close();
	}

	private void Clear()
	{
		Singleton<DataController>.Instance.Clear();
		Singleton<Globals>.Instance.State.ReplayController.ClearCurrentRecord();
		Singleton<MatchRecordController>.Instance.Clear();
	}

	/// <summary>
	/// Any match type other than a tournament is mapped to the league chain.
	/// </summary>
	private void SetState(eMatchType matchType)
	{
		if (matchType == eMatchType.PVP_TOURNAMENT)
		{
			GameManager.Instance.SetChainState(eMatchType.PVP_TOURNAMENT);
		}
		else
		{
			GameManager.Instance.SetChainState(eMatchType.PVP_LEAGUE);
		}
	}

	private void Close()
	{
		DestroyDialog();
	}
}
