/*
 * Lays out the large player cell. Init builds the avatar, perks, position, talent and flag
 * widgets, and UpdateAlign places them relative to the shirt background whenever the width or the
 * player changes. In transfer mode SetUI adds a discount label when a promo discount applies, and
 * the displayed name shortens as the label narrows.
 */
using UnityEngine;
using Selravex;
using Selravex.UI;
using Library11x11;
using Mobile11x11;

public class PlayersGridBigCell : PlayersGridCell {
	protected TransferDiscountLabel _discount;

	[SerializeField]
	protected GameObject _discountWidget;

	protected override void Init() {
		base.Init();
		
		ShirtInteraction.Cell = this;

		// Every sub-widget is created here, before PlayersGrid assigns a Player, because the base
		// Player setter writes to each of them.
		_avatar = SelravexUtils.AddChild<PlayerAvatar>(_shirtBack.gameObject, GlobalVars.PlayerAvatarBigPath);
		
		Avatar.transform.localPosition = new Vector2(0, -19.5f);
		SelravexUtils.AdjustDepth(Avatar.gameObject, NGUITools.CalculateNextDepth(_shirtBack.gameObject), true);
		_avatar.Type = PlayerAvatar.eType.BIG;
		_avatar.InjuryIcon.height = 84;
		_avatar.InjuryIcon.transform.localPosition = new Vector3(-60, 112);
		_avatar.CardIcon.height = 90;
		_avatar.CardIcon.transform.localPosition = new Vector3(72, 108);
		
		_perks = SelravexUtils.AddChild<PlayerPerks>(gameObject, GlobalVars.PlayerPerksPath);
		_perks.Type = PlayerPerks.eType.BIG;
		_position = SelravexUtils.AddChild<PlayerPosition>(gameObject, GlobalVars.PlayerPositionBigPath);
		// The position widget calls UpdatePosition itself when its data changes, so its placement
		// follows its current width.
		_position.onDataUpdate += UpdatePosition;
		SelravexUtils.AdjustDepth(_position.gameObject, NGUITools.CalculateNextDepth(gameObject), true);
		_talent = SelravexUtils.AddChild<PlayerTalent>(gameObject, GlobalVars.PlayerTalentBigPath);
		SelravexUtils.AdjustDepth(_talent.gameObject, NGUITools.CalculateNextDepth(gameObject), true);
		_flag = SelravexUtils.AddChild<PlayerFlag>(gameObject, GlobalVars.PlayerFlagBigPath);
		SelravexUtils.AdjustDepth(_flag.gameObject, NGUITools.CalculateNextDepth(gameObject), true);
		
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_HEALING_END, OnPlayerUpdate);
	}

	protected override void UpdateAlign() {
		// bgPos.x is the shirt's position plus half its width; perks, talent and flag then sit a
		// further half shirt width plus 25 to 30 units beyond it.
		Vector3 bgPos = _shirtBack.transform.localPosition;
		bgPos.x += _shirtBack.width * 0.5f;
		
		Transform aT = _avatar.transform;
		aT.localPosition = new Vector3(_shirtBack.width * 0.5f, aT.localPosition.y);
		
		aT = _perks.transform;
		aT.localPosition = new Vector3(bgPos.x + _shirtBack.width * 0.5f + 25, -95); 
		
		UpdatePosition();
		
		aT = _talent.transform;
		_talent.Table.pivot = UIWidget.Pivot.Left;
		_talent.Table.Reposition();
		aT.localPosition = new Vector3(bgPos.x + _shirtBack.width * 0.5f + 30, 50);
		
		aT = _flag.transform;
		aT.localPosition = new Vector3(bgPos.x + (_shirtBack.width + _flag.FlagSprite.width) * 0.5f + 30, 124);
		
		// Name form depends on label width: below 400 only the last name, above 500 the full name,
		// otherwise an initial such as "J. Smith". An empty first name falls back to the last name
		// alone.
		if (_name.width < 400) {
			_name.text = string.Format("{1}", _player.FirstName, _player.LastName);
		} else if (_name.width > 500) {
			_name.text = string.Format("{0} {1}", _player.FirstName, _player.LastName);
		} else {
            if(_player.FirstName.Length>0)
			    _name.text = string.Format("{0}. {1}", _player.FirstName[0], _player.LastName);
            else
            {
                Debug.LogWarning("Player First Name not found");
			    _name.text = string.Format("{0}", _player.LastName);
            }
		}
		
		if (_discount != null) {
			aT = _discount.transform;
			aT.localPosition = new Vector3(-131, 0);
			_discount.GetComponent<UIWidget>().height = 80;
		}
	}
	
	protected void UpdatePosition() {
		Transform pT = _position.transform;
		// Places the badge at half the cell width minus a 30-unit margin minus half the badge
		// width; e.g. a 600-wide cell and a 100-wide badge give x = 220.
		pT.localPosition = new Vector3(Width / 2 - 30 - _position.Width / 2, 104);
		
		// When the player has a position combination, the name's right anchor is pulled in to -240
		// and re-applied.
		if (_player.Combination != Positions.NOPOSITION) {
			_name.rightAnchor.absolute = -240;
			_name.UpdateAnchors();
		}
	}
	
	/// <summary>
	/// The label is created on the first call and reused afterwards; its text reads like "-15%".
	/// </summary>
	protected void ShowDiscount(int discountSize) {
		if (_discount == null) {
			_discount = SelravexUtils.AddChild<TransferDiscountLabel>(_discountWidget, GlobalVars.TransferDiscountLabelPath);
			SelravexUtils.AdjustDepth(_discount.gameObject, NGUITools.CalculateNextDepth(gameObject), true);
		}
		if (_discount != null) {
			_discount.LabelStr = string.Format("-{0}%", discountSize);
		}
	}
	
	protected override void OnDestroy() {
		base.OnDestroy();
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_HEALING_END, OnPlayerUpdate);
	}
	
	protected override void SetUI() {
		base.SetUI();
		if (_type == eGameState.E_TRANSFER) {
			// A label is added only for a positive discount.
			int res = Globals.Instance.State.PromoManager.GetPlayerDiscount(Player);
			if (res > 0) {
				ShowDiscount(res);
			}
		}
		
		_btn.Player = _player;
	}
	
	protected void HideDiscount() {
		if (_discount != null) {
			_discount.gameObject.SetActive(false);
		}
	}
}
