using Mobile11x11;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// What a bought subscription gives: its picture and name, and that paid quests are now open.
/// </summary>
public class SubscriptionBoughtContent : MonoBehaviour
{
	public SelravexUISprite Image;
	public SelravexUILabel NameLabel;
	public SelravexUILabel TextLabel;

	public void Init(PackInfo packInfo)
	{
		Image.spriteName = packInfo.Image;
		NameLabel.Alias = packInfo.Alias;
		TextLabel.Alias = "subscription_bought_text";
	}
}
