/*
 * Two-tab league dialog (own league and guild rating) whose content waits behind a preloader until
 * league data arrives. Awake builds the tabs, requests the first rating page, listens for
 * league-dialog update events and checks the season state. Each update then, depending on the
 * season, refreshes the tabs, requests league data again, or closes this and related dialogs. The
 * preloader overrides hide the content panel through its alpha while loading.
 */
using static ExtentionBehaviour;
using Mobile11x11;
using Selravex.UI;
using UnityEngine;
using selrizo;
using SeasonStatus = Mobile11x11.SeasonStatus;

public class LeagueDialog : MainTabsDialog
{
	private MyLeagueListContent _myLeagueContent;

	private LeagueRatingContent _ratingContent;

	public static void Show()
	{
		SelravexUIRoot.Instance.Mount<LeagueDialog>("league_dialog", null);
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		TabButtonWidth = 450;
		_myLeagueContent = AddTabsContent<MyLeagueListContent>(GlobalVars.MyLeagueListContentPath, "my_league_title", "menu_pvp_league");
		_myLeagueContent.SelectContent();
		_ratingContent = AddTabsContent<LeagueRatingContent>(GlobalVars.LeagueRatingContentPath, "menu_guild", "menu_pvp_league");
		SetContentPad(20, 20, 20, 20);
		// Requests page 1 of the alliance rating, highest rating first.
		SFSllxll.Instance.GetAllianceRatingList(1, common.SortOrder.DESC, AllianceSortProperty.E_RATING);
		EventManager.Instance.addEventListener(InGameEvent.UI_LEAGUE_DIALOG_UPDATE, RefreshLeaguesData);
		Debug.Log(string.Format("LeagueDialog.Awake(), league status = {0}", Globals.Instance.State.LeagueManager.SeasonStatus));
		CheckSeasonState();
	}

	private void CheckSeasonState()
	{
		// An active season requests fresh league data; a later update event hides the preloader.
		if (Globals.Instance.State.LeagueManager.IsInActiveSeason)
		{
			ShowContentPreloader();
			SFSllxll.Instance.RequestPvpLeague();
		}
		// Qualification and ended statuses show a waiting message 1750 wide in the preloader; any
		// other status starts the league manager's coroutine, even after an active-season request.
		switch (Globals.Instance.State.LeagueManager.SeasonStatus)
		{
		case SeasonStatus.QUALIFICATION:
		case SeasonStatus.ENDED:
			ShowContentPreloader("wait_results_info", 1750);
			break;
		default:
			GameApp.Instance.StartCoroutineInstance(Globals.Instance.State.LeagueManager);
			break;
		}
	}

	protected override void OnShow()
	{
		base.OnShow();
		TutorialController.Instance.OnTrigger(eTutorTrigger.LEAGUE, null);
		Globals.Instance.State.LeagueManager.ShowDialogs(null);
		// Feedback is requested only once the tutorial is finished and only when the current match
		// is a league PvP win, with the player's score strictly above the opponent's.
		if (TutorialController.Instance.IsFinished(false) && Globals.Instance.State.CurrentMatch.Type == eMatchType.PVP_LEAGUE && Globals.Instance.State.CurrentMatch.ScorePlayer > Globals.Instance.State.CurrentMatch.ScoreOpponent)
		{
			UserFeedback.ShowMessage();
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.Instance.removeEventListener(InGameEvent.UI_LEAGUE_DIALOG_UPDATE, RefreshLeaguesData);
	}

	public override void ShowContentPreloader(string alias = null, int width = 0)
	{
		base.ShowContentPreloader(alias, width);
		// The content stays active but invisible while the preloader shows; HideContentPreloader
		// sets the alpha back to 1.
		dlgScript.ContentPanel.alpha = 0f;
	}

	public override void HideContentPreloader()
	{
		base.HideContentPreloader();
		dlgScript.ContentPanel.alpha = 1f;
	}

	private void RefreshData()
	{
		_myLeagueContent.InitLeagueInfo();
	}

	private void RefreshLeaguesData(CallEventArgs callEventArgs)
	{
		Debug.Log(string.Format("RefreshLeaguesData, league status = {0}", Globals.Instance.State.LeagueManager.SeasonStatus));
		if (Globals.Instance.State.LeagueManager.IsInActiveSeason)
		{
			// With no positive league ID, the request is sent again behind the preloader;
			// otherwise the tabs are rebuilt.
			if (Globals.Instance.State.LeagueManager.CurrentLeagueID > 0)
			{
				HideContentPreloader();
				RefreshLeagueDataAfterCalculatingResults();
			}
			else
			{
				ShowContentPreloader();
				SFSllxll.Instance.RequestPvpLeague();
			}
		}
		else
		{
			switch (Globals.Instance.State.LeagueManager.SeasonStatus)
			{
			case SeasonStatus.QUALIFICATION:
			case SeasonStatus.ENDED:
				// Once results are pending, each open league-related dialog is closed, and then
				// this one.
				DestroyIfExists<LeagueUpDialog>();
				DestroyIfExists<LeagueInfoDialog>();
				DestroyIfExists<CurrentLeagueInfoDialog>();
				DestroyDialog(null);
				break;
			case SeasonStatus.NOT_STARTED:
				HideContentPreloader();
				GameApp.Instance.StartCoroutineInstance(Globals.Instance.State.LeagueManager);
				break;
			}
		}
	}

	private void RefreshLeagueDataAfterCalculatingResults()
	{
		// Both tabs are made active while the data is rebuilt and the dialog resized, then each
		// returns to its earlier active state, so the visible tab does not change.
		bool activeSelf = _myLeagueContent.gameObject.activeSelf;
		bool activeSelf2 = _ratingContent.gameObject.activeSelf;
		_myLeagueContent.gameObject.SetActive(true);
		_ratingContent.gameObject.SetActive(true);
		RefreshData();
		_myLeagueContent.SelectContent();
		UpdateSize();
		_myLeagueContent.gameObject.SetActive(activeSelf);
		_ratingContent.gameObject.SetActive(activeSelf2);
	}

	private void DestroyIfExists<T>() where T : BaseDialog
	{
		// Closes the mounted dialog of type T, if there is one; nothing happens when none exists.
		BaseDialog moduleComponent = SelravexUIRoot.Instance.GetModuleComponent<T>();
		if (moduleComponent != null)
		{
			moduleComponent.DestroyDialog(null);
		}
	}
}
