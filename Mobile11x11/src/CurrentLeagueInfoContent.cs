/*
 * Fills the current-league info panel once in Awake from the league manager: the cup sprite and
 * division numerals, the localized league name with place, the best record, the daily reward
 * amounts and a live countdown. A global timer listener, added in Awake and removed in OnDestroy,
 * drives the countdown and closes the enclosing dialog once time runs out. OnRefresh, called by
 * the owning dialog, re-centres the time label horizontally.
 */
using static ExtentionBehaviour;
using Mobile11x11;
using selrizo;
using Selravex.UI;
using Selravex.Utils;
using UnityEngine;

public class CurrentLeagueInfoContent : MonoBehaviour
{
	[SerializeField]
	[Header("Cup")]
	private UISprite cupIcon;
	
	[SerializeField]
	private SelravexUILabel cupLabel;
	
	[SerializeField]
	[Header("Your League")]
	private SelravexUILabel leagueLabel;
	
	[SerializeField]
	[Header("Record")]
	private UILabel newRecordMessageLabel;
	
	[SerializeField]
	[Space]
	private UILabel noRecordLabel;
	
	[SerializeField]
	private SelravexUILabel previousRecordLabel;
	
	[SerializeField]
	private SelravexUILabel yourRecordLabel;
	
	[SerializeField]
	[Space]
	private SelravexUILabel recordLabel;
	
	[SerializeField]
	[Header("Daily Reward")]
	private UILabel managerXpLabel;
	
	[SerializeField]
	private UILabel moneyLabel;
	
	[SerializeField]
	private UILabel xpLabel;
	
	[SerializeField]
	[Header("Time")]
	private SelravexUILabel timeLabel;
	
	[SerializeField]
	private SelravexUILabel timeValueLabel;

	private void Awake()
	{
		LeagueManager leagueManager = Globals.Instance.State.LeagueManager;
		int leagues = leagueManager.CurrentLeague;
		int divisions = leagueManager.CurrentDivisionLevel;
		int position = leagueManager.Position;
		LeagueParamsInfo.LeagueDivisionReward daily = leagueManager.CurrentDivisionParam.Daily;
		PvPLeagueRecord record = leagueManager.Record;
		// A lower total position is better, so the current standing beats the stored record only
		// when its total is strictly smaller; equal totals are not a new record.
		bool newRecord = LeagueManager.CalcTotalPosition(leagueManager) < LeagueManager.CalcTotalPosition(record);
		InitCup(leagues, divisions);
		InitLeague(leagues, divisions, position);
		// Both branches make the same call; newRecord alone decides what is shown.
		if (newRecord)
		{
			InitRecord(newRecord, record);
		}
		else
		{
			InitRecord(newRecord, record);
		}
		InitDailyReward(daily.ManagerXp, daily.Money, daily.XP);
		// The listener is added before the first direct call, and that call fills the time label
		// at once instead of waiting a tick.
		GlobalTimer.Instance.addEventListener(0, OnTimerTick);
		OnTimerTick(null);
	}

	private void OnDestroy()
	{
		GlobalTimer.Instance.removeEventListener(0, OnTimerTick);
	}

	private void InitCup(int league, int division)
	{
		cupIcon.spriteName = "cup-" + league;
		// The division is drawn as that many 'I' characters, e.g. division 3 gives "III" and
		// division 0 gives an empty label.
		cupLabel.text = new string('I', division);
	}

	private void InitLeague(int league, int division, int place)
	{
		string format = "-" + new string('I', division);
		// The localized league name plus "-" and the division numerals becomes the format string
		// for the place; for league 2, division 3 the key is league_2 and the suffix is "-III".
		string @string = Localization.Get("league_" + league).String;
		leagueLabel.Format(@string + format, place);
	}

	private void InitRecord(bool hasNewRecord, PvPLeagueRecord record)
	{
		InitRecord(hasNewRecord, record.league_level, record.division_level, record.position);
	}

	private void InitRecord(bool hasNewRecord, int league, int division, int place)
	{
		// With a new record, the message and the previous-record caption show; otherwise only the
		// your-record caption does. The record line always shows the stored record.
		newRecordMessageLabel.gameObject.SetActive(hasNewRecord);
		previousRecordLabel.gameObject.SetActive(hasNewRecord);
		yourRecordLabel.gameObject.SetActive(!hasNewRecord);
		string format = "-" + new string('I', division);
		string @string = Localization.Get("league_" + league).String;
		recordLabel.Format(@string + format, place);
	}

	private void InitDailyReward(int managerXp, int money, int xp)
	{
		managerXpLabel.text = managerXp.ToString();
		moneyLabel.text = money.ToString();
		xpLabel.text = xp.ToString();
	}

	private void OnTimerTick(CallEventArgs callEventArgs)
	{
		long timeLeft = Globals.Instance.State.LeagueManager.TimeLeft;
		// Negative remaining time closes the whole dialog, but the label update below still runs
		// in that tick.
		if (timeLeft < 0)
		{
			base.GetComponentInParent<MainDialog>().DestroyDialog(null);
		}
		if (timeValueLabel.gameObject.activeInHierarchy)
		{
			Utils.FormatTime(timeLeft, timeValueLabel, "time", true, null, false, 2);
		}
	}

	public void OnRefresh()
	{
		AlignCenterX(timeLabel.transform);
	}

	private static void AlignCenterX(Transform widget)
	{
		Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(widget.GetComponentInParent<MainDialog>().transform);
		Bounds bounds2 = NGUIMath.CalculateAbsoluteWidgetBounds(widget);
		Vector3 position = widget.transform.position;
		// Sets x to the dialog's centre minus half the widget's width, which centres the widget
		// when its position is at its left edge; y and z are kept.
		position.x = bounds.center.x - bounds2.size.x / 2f;
		widget.transform.position = position;
	}
}
