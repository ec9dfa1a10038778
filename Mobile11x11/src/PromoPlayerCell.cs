/*
 * A clickable promo card for one player. Awake builds avatar, perk and talent widgets as children.
 * Assigning Player passes that player into them, sets the position description and the level
 * badge, and tints the card by rarity. A click opens the player's profile, and the promo panels
 * close that profile when they are destroyed.
 */
using UnityEngine;
using Mobile11x11;
using Selravex.UI;
using Selravex;

public class PromoPlayerCell : MonoBehaviour
{
	[SerializeField] private SelravexUISprite _lines;
	[SerializeField] private SelravexUISprite _border;
	[SerializeField] protected SelravexUILabel _description;

	protected PlayerAvatar _avatar;
	private PlayerPerks _perks;
	private PlayerTalent _talent;
	private Player _player;

	public virtual Player Player
	{
		get
		{
			return _player;
		}
		set
		{
			_player = value;
			// Awake must have run first, because the setter writes straight into the child widgets
			// it creates.
			_avatar.Player = _player;
			_talent.Player = _player;
			_description.Alias = "simple_" + _player.Position;
			_perks.Player = _player;
			_perks.Grid.cellWidth = 60;
			_perks.SetPivot(UIWidget.Pivot.Center);
			
			_avatar.Level.gameObject.SetActive(true);
			_avatar.Level.Type = PlayerLevel.eType.SMALL;
			_avatar.Level.transform.localPosition = new Vector3(51, -55);
			
			InitRarity();
		}
	}
	
	#region unity
	void Awake()
	{
		_avatar = SelravexUtils.AddChild<PlayerAvatar>(gameObject, GlobalVars.PlayerAvatarPromoPath);
		_avatar.Type = PlayerAvatar.eType.PROMO;
		_avatar.transform.localPosition = new Vector3(0 , 67, 0);
		// Each child takes the next free depth under this cell, so the avatar, perks and talent in
		// turn draw above what is already there.
		SelravexUtils.AdjustDepth(_avatar.gameObject, NGUITools.CalculateNextDepth(gameObject));
		
		_perks = SelravexUtils.AddChild<PlayerPerks>(gameObject, GlobalVars.PlayerPerksPath);
		_perks.Type = PlayerPerks.eType.SMALL2;
		_perks.Grid.cellWidth = 60;
		_perks.transform.localPosition = new Vector3(0 , -149, 0);
		SelravexUtils.AdjustDepth(_perks.gameObject, NGUITools.CalculateNextDepth(gameObject));
		
		_talent = SelravexUtils.AddChild<PlayerTalent>(gameObject, GlobalVars.PlayerTalentBigPath);
		_talent.Table.padding = new Vector2(0, 0);
		_talent.transform.localPosition = new Vector3(0 , -48, 0);
		SelravexUtils.AdjustDepth(_talent.gameObject, NGUITools.CalculateNextDepth(gameObject));
	}
	#endregion
		
	private void InitRarity()
	{
		PlayerRarity rarity = Singleton<Globals>.Instance.Parms.RarityParams.GetPlayerRarityById(_player.RarityId);
		UISprite bg = GetComponent<UISprite>();
		
		// A NONE rarity leaves the stripes, border and background as the prefab has them. Any
		// other rarity shows and tints them, and only BLACK and PURPLE also swap the background
		// sprite, with BLACK also recolouring the stripes.
		if (rarity.Rarity != eRarity.NONE)
		{
			_lines.gameObject.SetActive(true);
			_border.gameObject.SetActive(true);
			
			bg.color = rarity.BgColor;
			_border.color = rarity.BorderColor;
			if (rarity.Rarity == eRarity.BLACK)
			{
				bg.spriteName = "cell_back_black";
				_lines.color = RarityParams.BLACK_STRIPES_COLOR;
			}
			if (rarity.Rarity == eRarity.PURPLE)
			{
				bg.spriteName = "cell_back_purple";
			}
		}
	}
	
	private void OnClick()
	{
		PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.Opponent, _player);
	}
}
