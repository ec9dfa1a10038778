using selrizo;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat's messages as the server sends them, in order, and the date of the last one the
/// player has read (kept between sessions).
/// </summary>
public class ChatController
{
	private const string LAST_VIEWED_KEY = "ChatLastViewed";
	private static ChatController _instance;

	public readonly List<ChatMessage> MessageEvents = new List<ChatMessage>();

	public static ChatController Instance
	{
		get { return _instance ?? (_instance = new ChatController()); }
	}

	public static void Delete()
	{
		_instance = null;
	}

	/// <summary>The messages not read yet.</summary>
	public int TotalMsgCount
	{
		get { return MessageEvents.FindAll(m => !m.isViewd).Count; }
	}

	/// <summary>A message from the server: kept, and shown by the chat panel when it is open.</summary>
	public void OnMessage(ChatMessage message)
	{
		MessageEvents.Add(message);
		ChatLayout layout = Object.FindObjectOfType<ChatLayout>();
		if (layout != null)
			layout.AddMessage(message);
		EventManager.Instance.callEvent(InGameEvent.CHAT_MESSAGE_RECIEVED, message);
	}

	public long GetLastMessageData()
	{
		return long.Parse(PlayerPrefs.GetString(LAST_VIEWED_KEY, "0"));
	}

	/// <summary>Remembers the read message's date when it is the latest read.</summary>
	public void StoreMessageData(ChatMessage message)
	{
		long date = Date(message);
		if (date > GetLastMessageData())
		{
			PlayerPrefs.SetString(LAST_VIEWED_KEY, date.ToString());
			PlayerPrefs.Save();
		}
	}

	private static long Date(ChatMessage message)
	{
		switch (message.type)
		{
			case ChatMessageType.COMMON: return message.common_message.date;
			case ChatMessageType.ALLIANCE: return message.alliance_message.common_message.date;
			case ChatMessageType.ALLIANCE_EVENT: return message.alliance_event_message.date;
			default: return 0;
		}
	}
}

/// <summary>
/// A chat line for an alliance event (a member joined, left, was promoted...).
/// </summary>
public class ChatEventRow : ChatMessageRow
{
	public new void SetData(ChatMessage chatEvent)
	{
		Data = chatEvent;
		AllianceEventMessage message = chatEvent.alliance_event_message;
		messageLabel.text = Localization.Format("alliance_event_" + message.type.ToString().ToLowerInvariant(), message.member_name);
	}
}

/// <summary>
/// A chat line advertising an alliance to players without one; it opens the alliance.
/// </summary>
public class ChatAdsRow : BaseRow
{
	public Selravex.UI.SelravexUILabel Label;
	private long _allianceId;

	public void SetData(ChatMessage chatEvent)
	{
		Data = chatEvent;
		_allianceId = chatEvent.ads_message.alliance_id;
		Label.text = chatEvent.ads_message.alliance_title + ": " + chatEvent.ads_message.common_message.text;
	}

	public void OnClick()
	{
		AllianceProfileDialog.Show(_allianceId);
	}
}
