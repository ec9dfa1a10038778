using System;
using System.Collections.Generic;
using UnityEngine;
using selrizo;
using Building = Mobile11x11.Building;
using Mobile11x11;
using Selravex.UI;
using Selravex;

/// <summary>
/// Chat panel behaviour: builds message, event and ad rows from ChatController data, marks rows
/// read as they scroll into view, and sends typed text to the server on the selected channel.
/// </summary>
public class ChatLayout : ExtentionBehaviour
{
	[SerializeField]
	private UIInput _inputField = null;
	[SerializeField]
	private UIButton _sendButton = null;
	[SerializeField]
	private SelravexUIScrollView _scrollView = null;
	[SerializeField]
	private UIDragScrollView _scrollViewMover = null;
	[SerializeField]
	private UITable _messagesTable = null;

	public UIButton BtnAllianceUnselected;
	[SerializeField]
	public UIWidget BtnAllianceelected;
	[SerializeField]
	public SelravexUILabel BtnAllianceLabel;

	[SerializeField]
	private GameObject _inputGO;
	[SerializeField]
	private GameObject _messageGO;
	[SerializeField]
	private GameObject _notificationGO;

	private ChannelTab _channelTab = ChannelTab.ChannelAlliance;

	private enum ChannelTab
	{
		ChannelGlobal,
		ChannelAlliance,
	}
	
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null while no panel exists.
	/// </summary>
	private static ChatLayout _instance = null;
	public static ChatLayout Instance
	{
		get
		{
			return _instance;
		}
	}

	private bool _isChatOpen = false;
	public bool IsChatOpen
	{
		get { return _isChatOpen; }
		// Only opening triggers a read check; closing changes the flag and nothing else.
		set 
		{ 
			_isChatOpen = value;
			if(_isChatOpen)
				this.OnChatOpen();
		}
	}

	List<BaseRow> messageList = new List<BaseRow>(); 

	private void Awake()
	{
		_instance = this;
		// Cached height of the scroll area; UpdateScrollView scrolls only once the table grows
		// past it.
		_height = _scrollViewMover.GetComponent<UIWidget>().height;
		AllianceManager am = Globals.Instance.State.Alliance;
		// Players outside an alliance or awaiting approval get the message panel instead of the
		// input field.
		if(am.Local.IsInited == false || am.Local.WaitingForApprove == true)
		{
			_inputGO.SetActive(false);
			_messageGO.SetActive(true);
		}
		else
		{
			_inputGO.SetActive(true);
			_messageGO.SetActive(false);
		}
		// Captured before any rows are added, so later scrolling is measured from the empty
		// position.
		_startPosition = _scrollView.transform.localPosition;
		if(ChatController.Instance.MessageEvents.Count > 0)
		{			
			_scrollView.ResetPosition();
			AddMessage(ChatController.Instance.MessageEvents);
		}

		EventManager.Instance.addEventListener( InGameEvent.UI_YOU_LEAVE_ALLIANCE , OnLeaveAlliance );
		EventManager.Instance.addEventListener( InGameEvent.UI_YOU_WAS_KICKED_FROM_ALLIANCE , OnLeaveAlliance );
		EventManager.Instance.addEventListener( InGameEvent.UI_YOUR_ALLIANCE_WAS_DISBANDED , OnLeaveAlliance );
		EventManager.Instance.addEventListener( InGameEvent.UI_YOU_WERE_ACCEPTED_TO_ALLIANCE , OnJoinAlliance );
		EventManager.Instance.addEventListener( InGameEvent.SFS_ALLIANCE_WAS_CREATED , OnJoinAlliance );

	}

	private void Start()
	{
		SelectTab();

		NotificationCntr notifCntr = SelravexUtils.AddChild<NotificationCntr>( _notificationGO ,GlobalVars.NotificationCntrPath);
		
		SelravexUtils.AdjustDepth( notifCntr.gameObject, NGUITools.CalculateNextDepth( gameObject ), true );
		notifCntr.transform.localPosition = Vector2.zero;

		notifCntr.Type = NotificationCntr.eCounterType.ChatAllianceMsg;
	}
	
	public void SwitchToGlobal()
	{
		if(_channelTab != ChannelTab.ChannelGlobal)
		{
			_channelTab = ChannelTab.ChannelGlobal;
			SelectTab();
		}
	}
	
	/// <summary>
	/// Accepts either a single ChatMessage (live arrival) or a List&lt;ChatMessage&gt; (initial
	/// load); any other type fails the cast.
	/// </summary>
	public void AddMessage(System.Object data)
	{
		if(data is ChatMessage)
		{
			if(IsChatOpen)
				EventManager.Instance.callEvent(InGameEvent.CHAT_MESSAGE_UPDATE, null);
			// The new message is assumed to be the last entry in MessageEvents, so its row name
			// sorts after the loaded ones.
			AddMessage(data as ChatMessage, ChatController.Instance.MessageEvents.Count - 1);
			
			// Own messages, or at most one unread, jump to the bottom and clear unread; with more
			// unread the view stays put so the player can read them in order.
			if(IsUserMessage(data as ChatMessage))
			{
				MarkAllMessageAsViewed();
			
				UpdateScrollView(false);
			}
			else if(GetCountOfUnViewedMessage() <= 1)
			{
				MarkAllMessageAsViewed();
			
				UpdateScrollView(false);
			}
			else
			{
				_messagesTable.Reposition();
			}
		}
		else
		{
			List<ChatMessage> msgList = (List<ChatMessage>)data;
			for(int i=0; i < msgList.Count; i++)
			{
				AddMessage(msgList[i], i);
			}
			CheckAfterMessageLoad();
			UpdateScrollView(false);
		}
		
		// Only the newest row is checked here; older rows are checked while scrolling in Update.
		if(messageList.Count > 0)
			CheIsMessegeViewd(messageList[messageList.Count - 1]);
	}

	/// <summary>
	/// Row names are the zero-padded index, e.g. 7 becomes "00007", which keeps the table's
	/// alphabetical order equal to arrival order. Global messages always show; ads only outside
	/// an alliance; alliance messages and events only inside one. Other types add no row.
	/// </summary>
	private void AddMessage(ChatMessage ev, int i)
	{
		ChatMessageRow row = null;
		AllianceManager am = Globals.Instance.State.Alliance;
		switch(ev.type)
		{
		case ChatMessageType.ALLIANCE_ADS:
			if(am.Local.IsInited == false || am.Local.WaitingForApprove == true)
			{
				var cad = SelravexUtils.AddChild<ChatAdsRow>(_messagesTable.gameObject, GlobalVars.ChatAdsRowPath);
				cad.name = i.ToString("00000");
				cad.SetData(ev);
				messageList.Add(cad);
			}
			break;
		case ChatMessageType.COMMON:
		case ChatMessageType.ALLIANCE:
			if(ev.type == ChatMessageType.COMMON || (am.Local.IsInited == true && am.Local.WaitingForApprove == false))
			{
				row = SelravexUtils.AddChild<ChatMessageRow>(_messagesTable.gameObject, GlobalVars.ChatMessageRowPath);
				row.name = i.ToString("00000");
				row.SetData(ev);
			
				messageList.Add(row);
			}
			break;
		case ChatMessageType.ALLIANCE_EVENT:
			if(am.Local.IsInited == true && am.Local.WaitingForApprove == false)
			{
				var event_row = SelravexUtils.AddChild<ChatEventRow>(_messagesTable.gameObject, GlobalVars.ChatEventRowPath);
				event_row.name = i.ToString("00000");
				event_row.SetData(ev);

				messageList.Add(event_row);
			}
			break;
		default:
			break;
		}
	}
	
	void UpdateScrollView(bool useSpringPanel)
	{		
		if(_scrollView.panel == null)
			return;
		
		_messagesTable.Reposition();		
		// When the content fits, the start position is re-captured after the reset so later
		// offsets stay relative to it.
		if(_scrollView.shouldMoveVertically == false)
		{			
			_scrollView.ResetPosition();
			_startPosition = _scrollView.transform.localPosition;
		}
		
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(_messagesTable.transform);
		
		if(b.size.y > _height)
		{
			// Example: content 900 high in a 600 area gives dif 300, moving the view 300 units
			// from the start position to show the bottom.
			int dif = (int)b.size.y - _height;
			if(useSpringPanel == true)
				SpringPanel.Begin(_scrollView.gameObject, _startPosition - new Vector3(0f, dif, 0f), 10f);
			else
				_scrollView.MoveRelative((_startPosition - new Vector3(0f, dif, 0f)) - _scrollView.transform.localPosition);
		}
	}
	
	void OnEnable()
	{
		// Re-scroll on re-enable because the table may have changed while hidden.
		if(_messagesTable.transform.childCount > 0)
			UpdateScrollView(false);
	}

	int _height = 0;
	Vector3 _startPosition;

/// <summary>
/// UI Button calbback
/// </summary>
	public void OnClickSendButton()
	{
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
		SendMessage();
	}

	public void OnClickGlobalButton()
	{
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
		_channelTab = ChannelTab.ChannelGlobal;
		SelectTab();
	}

	public void OnClickClanButton()
	{
		//check alliance house level
		foreach(Building building in Globals.Instance.State.Buildings)
		{
			if(building.Type == eBuildingType.GUILD_HOUSE && building.Level < 1)
			{
				Utils.ShowMessageDialog(string.Empty, "alliance_house_not_build", true, true, true, "ok");
				return;
			}
		}
		
		AllianceManager am = Globals.Instance.State.Alliance;
		if(am.Local.IsInited == false || am.Local.WaitingForApprove == true)
		{
			JoinAllianceDialog.Show();
			return;
		}
		
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
		_channelTab = ChannelTab.ChannelAlliance;
		SelectTab();
	}

	void SelectTab()
	{
	}

	void SendMessage()
	{
		if(_inputField.value.Length > 0)
		{
			Debug.Log("SendMessage:" + _inputField.value);
			SFSllxll.Instance.SendServerMessage(_inputField.value, (_channelTab == ChannelTab.ChannelGlobal) ? ChatMessageType.COMMON : ChatMessageType.ALLIANCE);
		}
		
		// The field is cleared even when empty text was not sent.
		_inputField.value = string.Empty;
		if(Application.platform == RuntimePlatform.Android)
			_inputField.RemoveFocus();
	}

	void OnLeaveAlliance( ExtentionBehaviour.CallEventArgs arg )
	{
		_inputGO.SetActive(false);
		_messageGO.SetActive(true);
		ClearChat();
	}

	void OnJoinAlliance( ExtentionBehaviour.CallEventArgs arg )
	{
		_inputGO.SetActive(true);
		_messageGO.SetActive(false);
		ClearChat();
	}

	/// <summary>
	/// Destroy is deferred to the end of the frame, so the loop index stays valid while children
	/// are still attached.
	/// </summary>
	void ClearChat()
	{
		Transform t = _messagesTable.transform;
		for( int i=0; i<t.childCount; i++ )
		{
			Destroy( t.GetChild(i).gameObject );
		}
		messageList.Clear();
		_messagesTable.Reposition();
		// Makes the scroll view reset its position on its next update.
		_scrollView.ForceResetPosition = true;
	}
	
	void Update()
	{
		// Visibility is rechecked only while the list is being dragged or still coasting.
		if(_scrollView.isDragging || Mathf.Abs(_scrollView.currentMomentum.y) > 0.01f)
			CheckIsMessageViewd();
	}
	
	void CheckIsMessageViewd()
	{
		foreach(BaseRow row in messageList)
		{
			ChatMessage msg = row.Data as ChatMessage;
			if(msg != null)
			{
				if(msg.isViewd == false && IsWigdetVisibleInPanel(_scrollView, row.widget) == true)
				{
					MarkAsViewed(row);

					EventManager.Instance.callEvent(InGameEvent.CHAT_MESSAGE_UPDATE, null);
				}
			}
		}
	}
	
	/// <summary>
	/// Does nothing while the chat is closed, so messages arriving in the background stay unread.
	/// </summary>
	void CheIsMessegeViewd(BaseRow msg)
	{
		if(IsChatOpen == false)
			return;
		
		ChatMessage m = msg.Data as ChatMessage;
		if(m == null)
			return;
			
		if(m.isViewd == false && IsWigdetVisibleInPanel(_scrollView, msg.widget) == true)
		{
			MarkAsViewed(msg);

			EventManager.Instance.callEvent(InGameEvent.CHAT_MESSAGE_UPDATE, null);
		}
	}
	
	/// <summary>
	/// Scrolls so the row at index sits at the top; if that would leave empty space below, it uses
	/// the row about one screen up from the end instead.
	/// </summary>
	void MoveToFirstUnreadMessage(int index)
	{
		if(messageList.Count <= 0)
			return;
		
		int selectedIndex = index;
		
		if(GetCountOfUnViewedMessage() <= 0)
			return;
		
		UIWidget firstNotViewedMessege = messageList[selectedIndex].GetComponent<UIWidget>();
		UIWidget firstMessege = messageList[messageList.Count - 1].GetComponent<UIWidget>();
		
		Bounds Messegebounds = NGUIMath.CalculateRelativeWidgetBounds(firstNotViewedMessege.transform);
		
		// Roughly how many rows of this height fit in the clip region; a row with zero extents
		// makes this infinite.
		float temp = (_scrollView.panel.baseClipRegion.w / Messegebounds.extents.y) / 2;
		
		if(temp > selectedIndex)
		{
			selectedIndex = (int)temp;
			
			if(selectedIndex - 1 > messageList.Count - 1 || selectedIndex - 1 < 0)
			{
				Debug.LogError("chat msg index = " + selectedIndex);
				return;
			}
			
			firstNotViewedMessege = messageList[selectedIndex - 1].GetComponent<UIWidget>();
		}
		
		_scrollView.ResetPosition();
		
		int dif = (int)((firstMessege.transform.localPosition.y) - (firstNotViewedMessege.transform.localPosition.y));
		_scrollView.MoveRelative(Vector3.up * dif);
	}
	
	public bool IsWigdetVisibleInPanel(UIScrollView scroll, UIWidget widget)
	{
		if(scroll.panel.IsVisible(widget) == false)
			return false;
		
	 	Transform trs = scroll.transform.parent;
	 	Vector3[] panelSides = scroll.panel.GetSides(trs);
	 	Bounds widgetBounds = NGUIMath.CalculateRelativeWidgetBounds(trs, widget.transform);
	 	
		// Visible only when the whole widget lies inside the clip height, with 2 units of slack at
		// the top edge.
		return (panelSides[1].y - widgetBounds.max.y) >= -2 && (panelSides[1].y - widgetBounds.max.y) + widgetBounds.extents.y * 2 <= scroll.panel.baseClipRegion.w;
	}
	
	public void OnChatOpen()
	{
		CheckIsMessageViewd();
	}
	
	/// <summary>
	/// Called before IsChatOpen is set, so the view is positioned while unread state is still
	/// intact.
	/// </summary>
	public void OnChatStartOpen()
	{
		if(IsChatOpen == false)
			MoveToFirstUnreadMessage(GetIndexOfLastUnViewedMessage());
	}
	
	void MarkAllMessageAsViewed()
	{
		if(IsChatOpen == false)
			return;

		for(int i=0; i<messageList.Count; i++)
			MarkAsViewed(messageList[i]);
	}

	BaseRow FineLastViewedMessage()
	{
		for(int i=0; i<messageList.Count; i++)
		{
			if((messageList[i].Data as ChatMessage).isViewd == false)
				return messageList[i];
		}
		
		return null;
	}

	int GetCountOfUnViewedMessage()
	{
		int count = 0;
		ChatMessage msg = null;
		foreach(BaseRow row in messageList)
		{
			msg = row.Data as ChatMessage;
			// Ads never count as unread.
			if(msg != null && msg.isViewd == false && msg.type != ChatMessageType.ALLIANCE_ADS)
				count++;
		}
		
		return count;
	}
	
	bool IsUserMessage(ChatMessage msg)
	{
		switch (msg.type)
		{
		case ChatMessageType.ALLIANCE:
			return msg.alliance_message.common_message.sender_id == SFSllxll.Instance.UserData.UserID;
		case ChatMessageType.ALLIANCE_EVENT:
			return false;
		case ChatMessageType.COMMON:
			return msg.common_message.sender_id == SFSllxll.Instance.UserData.UserID;
		}
		
		return false;
	}

	/// <summary>
	/// Returns the first unread alliance message or event newer than the stored last-read date, or
	/// the last row's index if there is none.
	/// </summary>
	int GetIndexOfLastUnViewedMessage()
	{
		int last_index = messageList.Count - 1;
		ChatMessage msg = null;
		long lastViewedMessageData = ChatController.Instance.GetLastMessageData();
		for(int i = 0; i < messageList.Count; i++)
		{
			msg = messageList[i].Data as ChatMessage;
			if(msg == null)
				continue; 

			// Only alliance messages and events are compared with the stored date; other types are
			// skipped.
			if(msg.isViewd == false && msg.type == ChatMessageType.ALLIANCE && msg.alliance_message.common_message.date > lastViewedMessageData)
			{
				last_index = i;
				break;
			}
			else if(msg.isViewd == false && msg.type == ChatMessageType.ALLIANCE_EVENT  && msg.alliance_event_message.date > lastViewedMessageData)
			{
				last_index = i;
				break;
			}
		}
		
		return last_index;
	}
	
	void MarkAsViewed(BaseRow row)
	{
		ChatMessage msg = row.Data as ChatMessage;
		if(msg == null)
			return;
		
		msg.isViewd = true;
		// Stores the message's data with ChatController each time a row is marked read.
		ChatController.Instance.StoreMessageData(msg);
		
		if(msg.type == ChatMessageType.ALLIANCE)
			(row as ChatMessageRow).StartFadeNotifierPipkaTween();
		else if(msg.type == ChatMessageType.ALLIANCE_EVENT)
			(row as ChatEventRow).StartFadeNotifierPipkaTween();
			
	}
	
	/// <summary>
	/// Fades out the unread marker on rows already read before this load.
	/// </summary>
	void CheckAfterMessageLoad()
	{
		foreach(BaseRow row in messageList)
		{
			if(row.Data is ChatMessage)
			{
				ChatMessage msg = row.Data as ChatMessage;
				if (msg.type == ChatMessageType.ALLIANCE)
				{
					if (msg.isViewd == true)
					(row as ChatMessageRow).StartFadeNotifierPipkaTween();
				}
				else if (msg.type == ChatMessageType.ALLIANCE_EVENT)
				{					
					if (msg.isViewd == true)
					(row as ChatEventRow).StartFadeNotifierPipkaTween();
				}
			}
		}
	}

	protected override void OnDestroy( )
	{
		EventManager.Instance.removeEventListener( InGameEvent.UI_YOU_LEAVE_ALLIANCE , OnLeaveAlliance );
		EventManager.Instance.removeEventListener( InGameEvent.UI_YOU_WAS_KICKED_FROM_ALLIANCE , OnLeaveAlliance );
		EventManager.Instance.removeEventListener( InGameEvent.UI_YOU_WERE_ACCEPTED_TO_ALLIANCE , OnJoinAlliance );
		EventManager.Instance.removeEventListener( InGameEvent.UI_YOUR_ALLIANCE_WAS_DISBANDED , OnLeaveAlliance );
		EventManager.Instance.removeEventListener( InGameEvent.SFS_ALLIANCE_WAS_CREATED , OnJoinAlliance );

		_instance = null;

		base.OnDestroy();
	}
}
