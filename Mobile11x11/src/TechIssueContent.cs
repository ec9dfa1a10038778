/*
 * Fills the body of a technical result dialog after a match. It shows the match context line, both
 * teams' flags, names and kits, and a fixed score that depends on the issue type. For technical
 * losses and wins it also grants friendly-match awards and lists the nonzero ones in a reward
 * table. Init is the single entry point and reads the current match, team and league or tournament
 * state from global singletons.
 */
using Mobile11x11;
using Selravex.UI;
using Selravex.Utils;
using UnityEngine;
using Viewer;

public class TechIssueContent : MonoBehaviour
{
	/// <summary>
	/// This is the pixel width at which team names are cut with an ellipsis.
	/// </summary>
	private const int NameMaxWidth = 634;

	/// <summary>
	/// This is the vertical position the result label moves to when the reward table is shown.
	/// </summary>
	private const int TimeNumberPos = -342;

	private const int TechnicalWinLabelHeight = 90;

	[SerializeField]
	private SelravexUILabel _matchTypeLbl;

	[SerializeField]
	private UITable _rewardTable;

	[SerializeField]
	private SelravexUILabel _xpLbl;

	[SerializeField]
	private SelravexUILabel _moneyLbl;

	[SerializeField]
	private SelravexUILabel _mgrLbl;

	[SerializeField]
	private SelravexUILabel _ratingLbl;

	[SerializeField]
	private SelravexUILabel _timeNumberLbl;

	[SerializeField]
	private SelravexUILabel _scoreLbl;

	[SerializeField]
	private BigShirt _homeShirt;

	[SerializeField]
	private BigShirt _opponentShirt;

	[SerializeField]
	private Flag _homeFlag;

	[SerializeField]
	private SelravexUILabel _homeName;

	[SerializeField]
	private Flag _opponentFlag;

	[SerializeField]
	private SelravexUILabel _opponentName;

	[SerializeField]
	private GameObject _ballProcessObj;

	[SerializeField]
	private SelravexUILabel _homeBallProcess;

	[SerializeField]
	private SelravexUILabel _opponentBallProcess;

	public void Init(TechIssueDialog.TechIssueType type)
	{
		// League and tournament matches get a context line, and any other match type hides that
		// label.
		switch (Singleton<Globals>.Instance.State.CurrentMatch.Opponent.Type)
		{
		case eMatchType.PVP_LEAGUE:
			_matchTypeLbl.Alias = "pvp_tour_info";
			_matchTypeLbl.Format(Localization.Get("league_" + Singleton<Globals>.Instance.State.LeagueManager.CurrentLeague).String);
			break;
		case eMatchType.PVP_TOURNAMENT:
		{
			_matchTypeLbl.Alias = "pvp_tournament_info";
			string text = Localization.Get(Singleton<Globals>.Instance.State.PvPTournamentManager.GetCurrentTourParams().NameAlias).String;
			_matchTypeLbl.Format(text, Localization.Get(Singleton<Globals>.Instance.State.PvPTournamentManager.TournamentData.UserCurrentState.userStage.ToString()).String);
			break;
		}
		default:
			_matchTypeLbl.gameObject.SetActive(false);
			break;
		}
		_timeNumberLbl.Alias = Singleton<DataController>.Instance.GetTimeNumberByNumberFrame(Singleton<TimeController>.Instance.Frame).ToString();
		_homeFlag.CountryID = Singleton<Globals>.Instance.State.Team.CountryID;
		Utils.ClampTextWithEllipsis(_homeName, Singleton<Globals>.Instance.State.Team.UIName, NameMaxWidth);
		_opponentFlag.CountryID = Singleton<Globals>.Instance.State.CurrentMatch.Opponent.CountryID;
		Utils.ClampTextWithEllipsis(_opponentName, Singleton<Globals>.Instance.State.CurrentMatch.Opponent.UIName, NameMaxWidth);
		_homeShirt.KitInfo = Singleton<Globals>.Instance.State.Team.Kit;
		_opponentShirt.KitInfo = Singleton<Globals>.Instance.State.CurrentMatch.Opponent.Kit;
		int homeScore = 0;
		int opponentScore = 0;
		// The switch covers every TechIssueType value, so the time label always ends up showing a
		// technical result text, and the score is always 0:3 or 3:0.
		switch (type)
		{
		case TechIssueDialog.TechIssueType.InvalidTeam:
			_timeNumberLbl.Alias = "end_game_technical_lose_2";
			homeScore = 0;
			opponentScore = 3;
			break;
		case TechIssueDialog.TechIssueType.TechLoss:
			_timeNumberLbl.Alias = "end_game_technical_lose";
			homeScore = 0;
			opponentScore = 3;
			break;
		case TechIssueDialog.TechIssueType.TechWin:
			_timeNumberLbl.Alias = "end_game_technical_win";
			homeScore = 3;
			opponentScore = 0;
			break;
		}
		_scoreLbl.text = string.Format("{0}:{1}", homeScore, opponentScore);
		_timeNumberLbl.height = TechnicalWinLabelHeight;
		// An invalid team gets no awards, so the method returns here and the reward table is left
		// as it is.
		if (type == TechIssueDialog.TechIssueType.InvalidTeam)
		{
			return;
		}
		int xpAward;
		int moneyAward;
		int scoutAward;
		// The out values come back in the order scout, money, xp, which is the reverse of how they
		// are declared above.
		Singleton<AwardManager>.Instance.AwardPlayerFriendlies(out scoutAward, out moneyAward, out xpAward, true);
		// The table appears only when at least one award is positive. Inside it, the manager row
		// is always hidden and each award row is hidden when its value is zero. For example, money
		// 500 with zero xp and zero scout shows only the money row.
		if (scoutAward > 0 || xpAward > 0 || moneyAward > 0)
		{
			_rewardTable.gameObject.SetActive(true);
			_mgrLbl.parent.gameObject.SetActive(false);
			if (scoutAward != 0)
			{
				_ratingLbl.text = scoutAward.ToString();
			}
			else
			{
				_ratingLbl.parent.gameObject.SetActive(false);
			}
			if (moneyAward != 0)
			{
				_moneyLbl.text = moneyAward.ToString();
			}
			else
			{
				_moneyLbl.parent.gameObject.SetActive(false);
			}
			Debug.LogWarning(xpAward.ToString() + " TechIssue Content");
			if (xpAward != 0)
			{
				_xpLbl.text = xpAward.ToString();
			}
			else
			{
				_xpLbl.parent.gameObject.SetActive(false);
			}
			// The result label moves to TimeNumberPos so that it sits clear of the visible reward
			// table.
			_timeNumberLbl.cachedTransform.localPosition = new Vector3(0f, -342f);
			// Reposition runs after rows are hidden so the remaining rows close up.
			_rewardTable.Reposition();
		}
	}
}
