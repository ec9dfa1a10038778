/*
 * Fills the end-of-season league summary panel from a SeasonReward together with the live
 * LeagueManager state. Init is the single entry point: it works out league, division and finishing
 * place, then fills the cup, league, record and total/reward sections in turn, and finally the
 * points label. The record and total sections switch visible labels on whether the reward carries
 * a new_record. OnRefresh is separate and re-centres the total block horizontally within the
 * enclosing dialog, so it must run after layout.
 */
using Selravex.UI;
using UnityEngine;
using selrizo;
using selrizo;
using Mobile11x11;

public class LeagueFinishContent : MonoBehaviour
{
	//Cup
	[SerializeField, Header("Cup")]
	UISprite cupBackground;
	[SerializeField] UISprite cupIcon;
	[SerializeField] SelravexUILabel cupLabel;

	//Your league
	[SerializeField, Header("Your League")]
	SelravexUILabel leagueLabel;

	//Record
	[SerializeField, Header("Record")]
	UILabel noRecordLabel;
	[SerializeField] SelravexUILabel previousRecordLabel;
	[SerializeField] SelravexUILabel yourRecordLabel;
	[Space, SerializeField] SelravexUILabel recordLabel;

	//Total
	[SerializeField, Header("Total")]
	GameObject totalContainer;
	[SerializeField] SelravexUILabel brokeRecordLabel;
	[SerializeField] SelravexUILabel notBrokeRecordLabel;

	//Reward
	[SerializeField, Header("Reward")]
	GameObject rewardContainer;
	[SerializeField] SelravexUILabel rewardBoostersLabel;
	[SerializeField] SelravexUILabel rewardMoneyLabel;
	[SerializeField] SelravexUILabel rewardXpLabel;

	//Misc
	[SerializeField, Header("Misc")]
	SelravexUILabel pointsLabel;

	/// <summary>
	/// Must be called once, with a non-null reward, before the panel is shown. The place shown
	/// comes from new_record.position when a record was set, otherwise from current_position.
	/// </summary>
	public void Init(SeasonReward seasonReward)
	{
		LeagueManager m = Globals.Instance.State.LeagueManager;
		int league = m.CurrentLeague;
		int division = m.CurrentDivisionLevel;
		int place = seasonReward.new_record != null ? seasonReward.new_record.position : seasonReward.current_position;
		int points = m.CurrentPoints;
		PvPLeagueRecord prevRecord = m.PrevRecord;
		PvPLeagueRecord record = m.Record;
		bool hasNewRecord = seasonReward.new_record != null;

		InitCup(league, division);
		InitLeague(league, division, place);
		// With a new record, the record row shows the previous best (prevRecord); without one, it
		// shows the standing best (record).
		if (hasNewRecord)
			InitRecord(hasNewRecord, prevRecord);
		else InitRecord(hasNewRecord, record);

		if (hasNewRecord)
		{
			// Positive when the new total position is lower than the previous one. For example, if
			// the previous total is 120 and the new one is 95, then 25 is shown.
			int deltaPlace = LeagueManager.CalcTotalPosition(prevRecord) - LeagueManager.CalcTotalPosition(record);
			InitTotal(hasNewRecord, deltaPlace, seasonReward.boosters);
		}
		else InitTotal(hasNewRecord);

		pointsLabel.text = points.ToString();
	}

	/// <summary>
	/// The division is drawn as that many 'I' characters, so division 2 becomes "II". Division 0
	/// gives an empty label.
	/// </summary>
	void InitCup(int league, int division)
	{
		cupIcon.spriteName = "cup-" + league;
		cupLabel.text = new string('I', division);
	}

	void InitLeague(int league, int division, int place)
	{
		string leagueDiv = "-" + new string('I', division);
		string leagueName = Localization.Get("league_" + league).String;
		// The label's format receives the combined league-division text and the place. For
		// example, league 2, division 3, place 7 pass "<name of league_2>-III" and 7.
		leagueLabel.Format(leagueName + leagueDiv, place);
	}

	void InitRecord(bool hasNewRecord, PvPLeagueRecord record)
	{
		InitRecord(hasNewRecord, record.league_level, record.division_level, record.position);
	}

	/// <summary>
	/// Exactly one of the previous-record and your-record captions is shown. The no-record label is
	/// always hidden here.
	/// </summary>
	void InitRecord(bool hasNewRecord, int league, int division, int place)
	{
		previousRecordLabel.gameObject.SetActive(hasNewRecord);
		yourRecordLabel.gameObject.SetActive(!hasNewRecord);
		noRecordLabel.gameObject.SetActive(false);

		string leagueDiv = "-" + new string('I', division);
		string leagueName = Localization.Get("league_" + league).String;
		recordLabel.Format(leagueName + leagueDiv, place);
	}

	/// <summary>
	/// Defaults let the no-record case call this with only the flag. In that case the reward
	/// container is hidden and no values are written.
	/// </summary>
	void InitTotal(bool hasNewRecord, int deltaPlace = 0, int rewardBoosters = 0)
	{
		brokeRecordLabel.gameObject.SetActive(hasNewRecord);
		notBrokeRecordLabel.gameObject.SetActive(!hasNewRecord);

		rewardContainer.SetActive(hasNewRecord);
		if (hasNewRecord)
		{
			brokeRecordLabel.Format(deltaPlace);
			InitReward(rewardBoostersLabel, rewardBoosters);
			// Money and XP are passed zero, so InitReward hides their rows and only the boosters
			// row can remain visible.
			InitReward(rewardMoneyLabel, 0);
			InitReward(rewardXpLabel, 0);
		}
	}

	/// <summary>
	/// A zero value hides the label's parent object, which removes the whole reward row, not just
	/// the number.
	/// </summary>
	static void InitReward(UILabel label, long value)
	{
		if (value == 0)
		{
			label.transform.parent.gameObject.SetActive(false);
			return;
		}

		label.text = value.ToString();
	}

	public void OnRefresh()
	{
		AlignCenterX(totalContainer.transform);
	}

	/// <summary>
	/// Sets the widget's world x to the centre of the enclosing MainDialog's widget bounds. The
	/// widget's own pivot is what lands on that centre, so this throws if no MainDialog is found
	/// among the parents.
	/// </summary>
	static void AlignCenterX(Transform widget)
	{
		var rootBounds = NGUIMath.CalculateAbsoluteWidgetBounds(widget.GetComponentInParent<MainDialog>().transform);
		var pos = widget.transform.position;
		pos.x = rootBounds.center.x;
		widget.transform.position = pos;
	}
}
