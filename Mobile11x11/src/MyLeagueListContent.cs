/*
 * Main league screen: either the current league's member list with points, cup and season
 * countdown, or a placeholder when no season is active. Awake wires the play buttons and info
 * icons, picks which content to show and subscribes to the global timer; OnDestroy removes the
 * timer and icon handlers. InitLeagueInfo fills the member grid and then, one frame later, springs
 * the scroll view toward the player's row. The play buttons switch the game to the PvP league
 * state.
 */
using Selravex;
using Selravex.Utils;
using UnityEngine;
using Selravex.UI;
using Mobile11x11;
using System.Collections.Generic;
using selrizo;

public class MyLeagueListContent : MonoBehaviour
{

	public SelravexUIScrollView scrollView;
	public UIGrid grid;

	[Header("League Icon")]
	public UISprite leagueIcon;
	public UILabel divisionLabel;

	[Header("League")]
	public SelravexUILabel leagueNameLabel;
	public SelravexUILabel leaguePointsLabel;
	public UISprite leagueInfoIcon;

	[Header("Time")]
	public SelravexUILabel timeLabel;
	public UISprite currentLeagueInfoIcon;

	[Header("Misc")]
	public UIButton playBtn;
	public UIButton playBtn2;
	public SelravexUILabel helpLabel;
	public GameObject playersListContent;
	public GameObject notInitLeagueContent;
	public Color selectColor;
	/// <summary>
	/// Extra scroll offset set in InitLeagueInfo from where the player's row sits near the end of
	/// the list.
	/// </summary>
	int aditionalScrollY = 0;

	/// <summary>
	/// Write-only. It formats the countdown only while the label is active in the hierarchy.
	/// </summary>
	long TimeSeconds
	{
		set
		{
			if (timeLabel.gameObject.activeInHierarchy)
			{
				Utils.FormatTime(value, timeLabel, "time");
			}
		}
	}

	public void Awake()
	{
		EventDelegate.Add(playBtn.onClick, OnPlayBtnClick);
		EventDelegate.Add(playBtn2.onClick, OnPlayBtnClick);
		SelectContent();

		GlobalTimer.Instance.addEventListener(ExtentionBehaviour.EventCounter, OnTimerTick);
		UIEventListener.Get(leagueInfoIcon.gameObject).onClick += OnLeagueInfoClick;
		UIEventListener.Get(currentLeagueInfoIcon.gameObject).onClick += OnCurrentLeagueInfoClick;

		// Called once immediately so the countdown is shown without waiting for the first timer
		// event.
		OnTimerTick(null);
	}

	void OnDestroy()
	{
		GlobalTimer.Instance.removeEventListener(ExtentionBehaviour.EventCounter, OnTimerTick);
		UIEventListener.Get(leagueInfoIcon.gameObject).onClick -= OnLeagueInfoClick;
		UIEventListener.Get(currentLeagueInfoIcon.gameObject).onClick -= OnCurrentLeagueInfoClick;
	}

	void OnLeagueInfoClick(GameObject go)
	{
		LeagueInfoDialog.Show();
	}

	void OnCurrentLeagueInfoClick(GameObject go)
	{
		CurrentLeagueInfoDialog.Show();
	}

	public void InitLeagueInfo()
	{
		LeagueManager m = Globals.Instance.State.LeagueManager;

		GameObject go = grid.gameObject;

		UIWidget playerCell = null;
		// One row per member, with c + 1 as the rank.
		for (int c = 0; c < m.CurrentLeagueMembers.Count; c++)
		{
			MyLeagueUserCell table = SelravexUtils.AddChild<MyLeagueUserCell>(go, GlobalVars.MyLeagueUserCellPath);
			// The row for which SetData returns true becomes the scroll target.
			if (table.SetData(m.CurrentLeagueMembers[c], c+1, selectColor))
			{
				playerCell = table.GetComponent<UISprite>();
				// Adds two cell heights when the row is more than two from the end and one when it
				// is second to last; a last row leaves the value unchanged. For example, with 10
				// members, c = 7 gives two heights, c = 8 gives one, and c = 9 adds nothing.
				if (c < (m.CurrentLeagueMembers.Count-2))
				{
					aditionalScrollY = (int)(grid.cellHeight * 2);
				}

				if (c == (m.CurrentLeagueMembers.Count-2))
				{
					aditionalScrollY = (int)(grid.cellHeight);
				}
			}
		}

		// The grid is laid out and the scroll view reset before the coroutine measures the
		// player's row.
		grid.Reposition();
		scrollView.ResetPosition();

		leagueNameLabel.Alias = m.CurrentLeagueParam.NameAlias;
		if (m.NextLeagueParam != null)
		{
			// Shows progress toward promotion, for example "340/500". The top league has no next
			// league and shows only the points.
			leaguePointsLabel.text = string.Format("{0}/{1}", m.CurrentPoints, m.MinimumPointsForNextLeague);
		}
		else
		{
			leaguePointsLabel.text = m.CurrentPoints.ToString();
		}

		EventDelegate.Add(playBtn.onClick, OnPlayBtnClick);
		EventDelegate.Add(playBtn2.onClick, OnPlayBtnClick);
		StartCoroutine(ScrollTableIfNeeded(playerCell));

		leagueIcon.spriteName = "cup-" + m.CurrentLeague;
		divisionLabel.text = new string('I', m.CurrentDivisionLevel);
	}

	public void SelectContent()
	{
		LeagueManager m = Globals.Instance.State.LeagueManager;
		if(m.IsInActiveSeason)
		{
			playersListContent.SetActive(true);
			notInitLeagueContent.SetActive(false);

			// Only league 1 shows the help label with the points needed for the next league. That
			// is why the scroll panel's top anchor moves down to -110 here, versus -5 otherwise.
			if(m.CurrentLeague == 1)
			{
				helpLabel.gameObject.SetActive(true);
				helpLabel.Format("Cup", m.MinimumPointsForNextLeague);

				scrollView.GetComponent<UIPanel>().topAnchor.Set(1f, -110f);
				Utils.UpdateAnchors(scrollView.gameObject);
				scrollView.ForceResetPosition = true;

			}
			else
			{
				scrollView.GetComponent<UIPanel>().topAnchor.Set(1f, -5f);
				Utils.UpdateAnchors(scrollView.gameObject);
				scrollView.ForceResetPosition = true;
			}

		}
		else
		{
			playersListContent.SetActive(false);
			notInitLeagueContent.SetActive(true);

			var chain = MonoBehaviourSingleton<TutorialController>.Instance.ChainForType(eTutorChain.PVP);
			var step = chain.GetCurrentStep();
			var firstStep = MonoBehaviourSingleton<TutorialController>.Instance.IsFirstStep();

			// When the PvP tutorial chain is unfinished and still on its first step, it is
			// activated and the current step is completed twice.
			if(!chain.Done && chain.IsFirst(step))
			{
				chain.Active = true;
				chain.CurrentStepDone();
				chain.CurrentStepDone();
			}


		}

	}

	System.Collections.IEnumerator ScrollTableIfNeeded(UIWidget playerCell)
	{
		// Waits one frame so the grid's repositioning has taken effect before the row bounds are
		// measured.
		yield return null;
		if (playerCell == null)
		{
			Debug.LogWarning("playerCell == null   ScrollTableIfNeeded cansel!!!");
			yield break;
		}

		var playerCellBounds = playerCell.CalculateBounds(scrollView.transform);
		var newPos = scrollView.transform.localPosition;

		var panel = scrollView.GetComponent<UIPanel>();
		// Computes the panel offset that brings the row's bottom edge to the clip region's lower
		// edge. It combines the clip height, the clip centre and the softness; the extra offset
		// then adds up to two more rows.
		newPos.y = -playerCellBounds.min.y - panel.baseClipRegion.w * 0.5f + panel.baseClipRegion.y + panel.clipSoftness.y;
		newPos.y += aditionalScrollY;

		// Rows close to the top, where the target is at most three cell heights, are left without
		// scrolling.
		if (newPos.y > grid.cellHeight*3)
		{
			SpringPanel.Begin(scrollView.gameObject, newPos, 10);
		}
	}

	void OnTimerTick(ExtentionBehaviour.CallEventArgs callEventArgs)
	{
		TimeSeconds = Globals.Instance.State.LeagueManager.TimeLeft;
		// The warning is only logged during an active season, since the time left is only expected
		// to be meaningful then.
		if(Globals.Instance.State.LeagueManager.TimeLeft < 0 && Globals.Instance.State.LeagueManager.IsInActiveSeason)
		{
			Debug.LogWarning(string.Format(
				"League Time Left is less than zero. EndTime: {0} ServerTime: {1}",
				Globals.Instance.State.LeagueManager.EndDate,
				GlobalTimer.Instance.UnixTimeS));
		}
	}

	void OnPlayBtnClick()
	{
		if(GameManager.Instance.CurrentState.state == eGameState.E_MATCH_CENTRE)
		{
			// Only in the match-centre state is the state data set to open the league. The switch
			// to the PvP league state below happens either way.
			GameManager.Instance.CurrentState.data = eMCState.MC_LEAGUE_OPEN;
		}
		else
		{
			Debug.LogWarning("CURRENT STATE IS NOT E_MATCH_CENTRE");
		}

		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(
			GlobalVars.SoundButtonClick,
			false,
			1);

		GameManager.Instance.SetState(eGameState.E_PVP_LEAGUE);
	}
}
