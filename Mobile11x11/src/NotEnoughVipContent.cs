/*
 * Displays the player's current VIP rank through a sprite named after its level number, beside a
 * second sprite for the required rank.
 */
using UnityEngine;
using Selravex.UI;
using Mobile11x11;

public class NotEnoughVipContent : MonoBehaviour
{
	[SerializeField]
	private SelravexUILabel _messageLabel;

	[SerializeField]
	private SelravexUISprite _currentVipSprite;

	[SerializeField]
	private SelravexUISprite _vipRequiredSprite;

	public void Init ()
	{
		_currentVipSprite.spriteName = Globals.Instance.State.VipRank.Level.ToString();
		_vipRequiredSprite.spriteName = (0).ToString();
	}
}
