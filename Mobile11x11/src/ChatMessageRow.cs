/*
 * Fills one chat row from a ChatMessage. SetData copies the sender's text, name, local time and
 * shirt colours into the labels and shirt cell, and keeps the sender id so OnClick can open that
 * player's profile. StartFadeNotifierPipkaTween fades the unread marker, and when the tween
 * finishes HiddeNotifierPipka switches the marker off.
 */
using UnityEngine;
using selrizo;
using Mobile11x11;
using Selravex;
using Selravex.UI;

/// <summary>
/// One chat line for a global or alliance message; other message types leave the labels as they
/// were.
/// </summary>
public class ChatMessageRow : BaseRow
{
	[SerializeField]
	public SelravexUILabel messageLabel = null;
	[SerializeField]
	SelravexUILabel nameLabel = null;
	[SerializeField]
	SelravexUILabel timeLabel = null;
	[SerializeField]
	private ShirtCell shirt = null;
	[SerializeField]
	private SelravexUISprite line = null;
	[SerializeField]
	private SelravexUISprite notifier_pipka = null;
	public ChatMessage chatMessage{get; private set;}

    /// <summary>
    /// Kept so a click on the row opens the sender's profile.
    /// </summary>
    private long playerId;

    public void SetData(ChatMessage chatEvent)
	{
		// Data is assigned before the type check, so rows of every type still expose their message
		// to the read tracking in ChatLayout.
		Data = chatEvent;
		
		switch(chatEvent.type)
		{
			case ChatMessageType.COMMON :
                playerId = chatEvent.common_message.sender_id;
				messageLabel.text = chatEvent.common_message.text;
				nameLabel.text = chatEvent.common_message.sender_display_name;
				timeLabel.text = Globals.Instance.TimeInfo.LocalTimeFormat(chatEvent.common_message.date);
				
				shirt.SetType(chatEvent.common_message.tshirt.type);
				shirt.SetPrimaryColor(SelravexUtils.IntToColor(chatEvent.common_message.tshirt.primary_color));
				shirt.SetSecondaryColor(SelravexUtils.IntToColor(chatEvent.common_message.tshirt.secondary_color));
				shirt.SetThirdColor(SelravexUtils.IntToColor(chatEvent.common_message.tshirt.ternary_color));
				
				line.ResetAndUpdateAnchors();
				break;
			case ChatMessageType.ALLIANCE :
                
                // The alliance case reads the same fields as the common case, only nested one
                // level deeper under alliance_message.common_message.
                playerId = chatEvent.alliance_message.common_message.sender_id;
				messageLabel.text = chatEvent.alliance_message.common_message.text;
				nameLabel.text = chatEvent.alliance_message.common_message.sender_display_name;
				timeLabel.text = Globals.Instance.TimeInfo.LocalTimeFormat(chatEvent.alliance_message.common_message.date);
				
				shirt.SetType(chatEvent.alliance_message.common_message.tshirt.type);
				shirt.SetPrimaryColor(SelravexUtils.IntToColor(chatEvent.alliance_message.common_message.tshirt.primary_color));
				shirt.SetSecondaryColor(SelravexUtils.IntToColor(chatEvent.alliance_message.common_message.tshirt.secondary_color));
				shirt.SetThirdColor(SelravexUtils.IntToColor(chatEvent.alliance_message.common_message.tshirt.ternary_color));
				
				line.ResetAndUpdateAnchors();

				break;
			default:
				break;
		}
	}
	
	public void OnClick()
	{
	    Debug.Log("ChatMessageRow.ShowProfile(" + playerId + ");");
		// If SetData never received a COMMON or ALLIANCE message, playerId keeps its default of 0
		// and that value is passed here.
		PvPPlayerProfileDialog.ShowProfile(playerId);
	}
	
	public void StartFadeNotifierPipkaTween()
	{
		// If no marker is assigned, the call does nothing.
		if(notifier_pipka != null)
		{
			// Fades the unread marker to transparent over 0.6 seconds, then deactivates it.
			TweenAlpha ta = TweenAlpha.Begin(notifier_pipka.gameObject, 0.6f, 0f);
			ta.to = 0f;
			ta.SetOnFinished(HiddeNotifierPipka);
			ta.PlayForward();
		}
	}
	
	void HiddeNotifierPipka()
	{
		// Runs from the tween's finish callback, once the alpha has reached 0.
		notifier_pipka.gameObject.SetActive(false);
	}
	
}
