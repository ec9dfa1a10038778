/*
 * Fills the dialog content shown after moving up a league: current cup and division, league and
 * place, best record, the division's daily rewards and a live countdown. All data is read in Awake
 * from LeagueManager. Awake also subscribes to the global timer, and OnDestroy unsubscribes, so
 * each tick updates the countdown. OnRefresh, forwarded by the dialog, re-anchors the time caption
 * and then centres it.
 */
using UnityEngine;
using Selravex.Utils;
using Selravex.UI;
using Mobile11x11;
using selrizo;

public class LeagueUpContent : MonoBehaviour
{
	//Cup
	[SerializeField, Header("Cup")]
	UISprite cupIcon;
	[SerializeField] SelravexUILabel cupLabel;

	//Your league
	[SerializeField, Header("Your League")]
	SelravexUILabel leagueLabel;

	//Record
	[SerializeField, Header("Record")]
	UILabel newRecordMessageLabel;
	[Space, SerializeField] UILabel noRecordLabel;
	[SerializeField] SelravexUILabel previousRecordLabel;
	[SerializeField] SelravexUILabel yourRecordLabel;
	[Space, SerializeField] SelravexUILabel recordLabel;

	//Daily reward
	[SerializeField, Header("Daily Reward")]
	UILabel managerXpLabel;
	[SerializeField] UILabel moneyLabel;
	[SerializeField] UILabel xpLabel;

	//Time
	[SerializeField, Header("Time")]
	SelravexUILabel timeLabel;
	[SerializeField] SelravexUILabel timeValueLabel;

	void Awake()
	{
		LeagueManager m = Globals.Instance.State.LeagueManager;
		int league = m.CurrentLeague;
		int division = m.CurrentDivisionLevel;
		int place = m.Position;
		LeagueParamsInfo.LeagueDivisionParam divParam = m.CurrentDivisionParam;
		LeagueParamsInfo.LeagueDivisionReward daily = divParam.Daily;
		var record = m.Record;
		// A lower total position counts as better, so the current standing beats the stored record
		// when its total is strictly smaller.
		bool hasNewRecord = (LeagueManager.CalcTotalPosition(m) < LeagueManager.CalcTotalPosition(record));

		InitCup(league, division);
		InitLeague(league, division, place);
		if (hasNewRecord)
		{
			InitRecord(hasNewRecord, record);
		}
		else InitRecord(hasNewRecord, record);

		InitDailyReward(daily.ManagerXp, daily.Money, daily.XP);

		GlobalTimer.Instance.addEventListener(ExtentionBehaviour.EventCounter, OnTimerTick);
	}

	void OnDestroy()
	{
		GlobalTimer.Instance.removeEventListener(ExtentionBehaviour.EventCounter, OnTimerTick);
	}

	void InitCup(int league, int division)
	{
		cupIcon.spriteName = "cup-" + league;
		cupLabel.text = new string('I', division);
	}

	void InitLeague(int league, int division, int place)
	{
		string leagueDiv = "-" + new string('I', division);
		string leagueName = Localization.Get("league_" + league).String;
		leagueLabel.Format(leagueName + leagueDiv, place);
	}

	void InitRecord(bool hasNewRecord, PvPLeagueRecord record)
	{
		InitRecord(hasNewRecord, record.league_level, record.division_level, record.position);
	}

	/// <summary>
	/// When newRecord is true, the new-record message and the previous-record caption are shown;
	/// otherwise only the your-record caption is shown.
	/// </summary>
	void InitRecord(bool newRecord, int league, int division, int place)
	{
		newRecordMessageLabel.gameObject.SetActive(newRecord);
		previousRecordLabel.gameObject.SetActive(newRecord);
		yourRecordLabel.gameObject.SetActive(!newRecord);

		string leagueDiv = "-" + new string('I', division);
		recordLabel.Format(Localization.Get("league_" + league).String + leagueDiv, place);
	}

	void InitDailyReward(int managerXp, int money, int xp)
	{
		managerXpLabel.text = managerXp.ToString();
		moneyLabel.text = money.ToString();
		xpLabel.text = xp.ToString();
	}

	/// <summary>
	/// The label is only formatted while visible in the hierarchy. The negative-time warning,
	/// however, is logged on every tick whether or not it is visible.
	/// </summary>
	void OnTimerTick(ExtentionBehaviour.CallEventArgs callEventArgs)
	{
		if (timeValueLabel.gameObject.activeInHierarchy)
		{
			long seconds = Globals.Instance.State.LeagueManager.TimeLeft;
			Utils.FormatTime(seconds, timeValueLabel, "time");
		}

		if (Globals.Instance.State.LeagueManager.TimeLeft < 0)
		{
			Debug.LogWarning(string.Format(
			                     "League Time Left is less than zero. EndTime: {0} ServerTime: {1}",
			                     Globals.Instance.State.LeagueManager.EndDate,
			                     GlobalTimer.Instance.UnixTimeS));
		}
	}

	public void OnRefresh()
	{
		// Anchors are updated first so the bounds measured in AlignCenterX reflect the current
		// layout.
		Utils.UpdateAnchors(timeLabel.gameObject);
		AlignCenterX(timeLabel.transform);
	}

	/// <summary>
	/// Subtracts half the widget's own width from the dialog's centre. For example, a centre at 0.0
	/// and a widget width of 0.4 give x = -0.2, which places the widget's position half its width
	/// left of centre.
	/// </summary>
	static void AlignCenterX(Transform widget)
	{
		var rootBounds = NGUIMath.CalculateAbsoluteWidgetBounds(widget.GetComponentInParent<MainDialog>().transform);
		var widgetBounds = NGUIMath.CalculateAbsoluteWidgetBounds(widget);
		var pos = widget.transform.position;
		pos.x = rootBounds.center.x - widgetBounds.size.x / 2;
		widget.transform.position = pos;
	}
}
