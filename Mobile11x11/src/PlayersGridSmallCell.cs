using UnityEngine;
using Selravex;

/// <summary>
/// Small card used by the team builder, substitution and world tour grids: the small avatar on
/// the shirt back, with perks, position, talent and flag beside it, and the last name only.
/// </summary>
public class PlayersGridSmallCell : PlayersGridCell {
	protected override void Init() {
		base.Init();

		ShirtInteraction.Cell = this;

		_avatar = SelravexUtils.AddChild<PlayerAvatar>(_shirtBack.gameObject, GlobalVars.PlayerAvatarSmallPath);
		SelravexUtils.AdjustDepth(_avatar.gameObject, NGUITools.CalculateNextDepth(_shirtBack.gameObject), true);
		_perks = SelravexUtils.AddChild<PlayerPerks>(gameObject, GlobalVars.PlayerPerksPath);
		_position = SelravexUtils.AddChild<PlayerPosition>(gameObject, GlobalVars.PlayerPositionBigPath);
		_talent = SelravexUtils.AddChild<PlayerTalent>(gameObject, GlobalVars.PlayerTalentBigPath);
		_flag = SelravexUtils.AddChild<PlayerFlag>(gameObject, GlobalVars.PlayerFlagBigPath);
		SelravexUtils.AdjustDepth(gameObject, 0, true);
	}

	protected override void UpdateAlign() {
		float right = _shirtBack.transform.localPosition.x + _shirtBack.width;
		_avatar.transform.localPosition = new Vector3(_shirtBack.width * 0.5f, 0);
		_perks.transform.localPosition = new Vector3(right + 20, -70);
		_position.transform.localPosition = new Vector3(Width / 2 - 20 - _position.Width / 2, 80);
		_talent.transform.localPosition = new Vector3(right + 20, 30);
		_flag.transform.localPosition = new Vector3(right + 20 + _flag.FlagSprite.width * 0.5f, 90);
		_name.text = _player.LastName;
	}

	/// <summary>The card grows with the builder's pitch.</summary>
	public void ScaleUI(float scale) {
		transform.localScale = new Vector3(scale, scale, 1f);
	}

	public void ScaleName(float scale) {
		_name.transform.localScale = new Vector3(scale, scale, 1f);
	}
}
