using System;
using UnityEngine;

/// <summary>
/// The player's settings on this device, kept in PlayerPrefs.
/// </summary>
public class Settings : Singleton<Settings>
{
	public bool MuteSound
	{
		get { return PlayerPrefs.GetInt("MuteSound") != 0; }
		set { PlayerPrefs.SetInt("MuteSound", value ? 1 : 0); PlayerPrefs.Save(); }
	}

	public bool MuteMusic
	{
		get { return PlayerPrefs.GetInt("MuteMusic") != 0; }
		set { PlayerPrefs.SetInt("MuteMusic", value ? 1 : 0); PlayerPrefs.Save(); }
	}

	/// <summary>A payment's result waits to be shown on the main screen.</summary>
	public bool ShowPaymentResult
	{
		get { return PlayerPrefs.GetInt("ShowPaymentResult") != 0; }
		set { PlayerPrefs.SetInt("ShowPaymentResult", value ? 1 : 0); PlayerPrefs.Save(); }
	}

	/// <summary>The receipt of the last purchase made through the store.</summary>
	public string LastReceiptID
	{
		get { return PlayerPrefs.GetString("LastReceiptID"); }
		set { PlayerPrefs.SetString("LastReceiptID", value); PlayerPrefs.Save(); }
	}

	/// <summary>The store product of the last purchase.</summary>
	public int LastProductID
	{
		get { return PlayerPrefs.GetInt("LastProductID"); }
		set { PlayerPrefs.SetInt("LastProductID", value); PlayerPrefs.Save(); }
	}

	public DateTime WTLastMatchTime
	{
		get { return GetTime("WTLastMatchTime"); }
		set { SetTime("WTLastMatchTime", value); }
	}

	public DateTime WTLastBuilderTime
	{
		get { return GetTime("WTLastBuilderTime"); }
		set { SetTime("WTLastBuilderTime", value); }
	}

	public void SetQuestPurcaseTime(int questId, int time)
	{
		PlayerPrefs.SetInt("QuestPurchaseTime_" + questId, time);
		PlayerPrefs.Save();
	}

	private static DateTime GetTime(string key)
	{
		long ticks;
		return long.TryParse(PlayerPrefs.GetString(key), out ticks) ? new DateTime(ticks, DateTimeKind.Utc) : DateTime.MinValue;
	}

	private static void SetTime(string key, DateTime value)
	{
		PlayerPrefs.SetString(key, value.Ticks.ToString());
		PlayerPrefs.Save();
	}
}
