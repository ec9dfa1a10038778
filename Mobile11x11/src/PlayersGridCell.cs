/*
 * Base class for one cell in the player grid. It holds the prefab's serialized sprites and labels,
 * plus sub-widgets that a subclass creates in Init, and its Player setter pushes the player to
 * each sub-widget before redrawing through SetUI. Type must be set before Player because SetUI
 * styles transfer cells differently. Rarity picks the background sprite and colours, and training,
 * healing and injury events redraw the cell showing that player.
 */
using UnityEngine;
using Selravex.UI;
using static ExtentionBehaviour;
using Library11x11;
using Mobile11x11;
using selrizo;

[RequireComponent(typeof(UIEventTrigger))]
public abstract class PlayersGridCell : MonoBehaviour {
	[SerializeField] protected UIWidget _widget;
	[SerializeField] protected SelravexUISprite _back;
	[SerializeField] protected SelravexUISprite _shirtBack;
	[SerializeField] protected SelravexUISprite _lines;
	[SerializeField] protected SelravexUISprite _border;
	[SerializeField] protected SelravexUILabel _name;
	[SerializeField] protected ActionButton _btn;
	
	/// <summary>
	/// The Type setter enables this only for team builder and substitution.
	/// </summary>
	public ShirtInteraction ShirtInteraction;
	public bool ReadyToPvP;
		
	public DialogButton Button {
		get { return _btn.Button; }
	}

	protected Color _bgColor;
	protected Color _borderColor;
	
	protected PlayerAvatar _avatar;
	public PlayerAvatar Avatar {
		get { return _avatar; }
	}
	protected PlayerPerks _perks;
	protected PlayerPosition _position;
	protected PlayerTalent _talent;
	public PlayerTalent Talent {
		get { return _talent; }
	}
	protected PlayerFlag _flag;
	
	protected Player _player;
	public Player Player {
		get { return _player; }
		// Every sub-widget field must already be non-null here, which holds once a subclass Init
		// has created them.
		set {
			_player = value;
			_avatar.Player = _player;
			_perks.Player = _player;
			_position.Player = _player;
			_talent.Player = _player;
			_flag.Player = _player;
			_btn.Player = _player;

			SetUI();
		}
	}
	
	protected eGameState _type;
	protected virtual void SetUI() {
		// In transfer mode the shirt number is hidden, and slots priced in ITEM get stripes, a
		// border, gold-toned backgrounds and a green button.
		if (_type == eGameState.E_TRANSFER) {
			_avatar.Num.gameObject.SetActive(false);
			
			TransferSlot slot = _player as TransferSlot;
			if (slot != null) {
				if (slot.PriceType == ResourceType.ITEM) {
					_lines.gameObject.SetActive(true);
					_border.gameObject.SetActive(true);
					_back.color = new Color32(254, 234, 167, 255);
					_shirtBack.color = new Color32(229, 209, 140, 255);
					
					_btn.Button.Type = ButtonType.DialogGreen;
				}
			}
		}
		
		_name.text = string.Format("{0} {1}", _player.FirstName, _player.LastName);
		
		SetupRarity();
	}
	
	/// <summary>
	/// Black and purple change the background sprite, and black also recolours the stripes and
	/// name. Every rarity other than WHITE shows stripes and border and applies its own colours,
	/// which overrides the ITEM colours set earlier in SetUI.
	/// </summary>
	protected virtual void SetupRarity() {
		var ent = Globals.Instance.Parms.RarityParams.GetPlayerRarityById(_player.RarityId);
		
		_bgColor = ent.BgColor;
		switch (ent.Rarity) {
			case eRarity.BLACK:
				_back.spriteName = "cell_back_black";
				_lines.color = RarityParams.BLACK_STRIPES_COLOR;
				_name.color = RarityParams.BLACK_PLAYER_NAME_COLOR;
				break;
			case eRarity.PURPLE:
				_back.spriteName = "cell_back_purple";
				break;
			default:
				break;
		}
		
		if (ent.Rarity != eRarity.WHITE) {
			_lines.gameObject.SetActive(true);
			_border.gameObject.SetActive(true);
			_borderColor = ent.BorderColor;
			_border.color = _borderColor;
			_back.color = _bgColor;
			_shirtBack.color = ent.AvatarBackColor;
		}
	}
	public virtual eGameState Type {
		set {
			_type = value;
			
			// It is disabled first so that a state allowed by an earlier Type value does not carry
			// over.
			ShirtInteraction.enabled = false;
			_btn.Type = _type;
			switch (_type) {
				case eGameState.E_TEAM_BUILDER:
				case eGameState.E_TEAM_SUBSTITUTION:
					ShirtInteraction.enabled = true;
					break;
			}
		}
	}
	
	public Vector3 ShirtPosition {
		get { return Avatar.transform.position; }
	}
	
	public Transform ShirtBackTr {
		get { return _shirtBack.transform; }
	}
	
	/// <summary>
	/// Setting the width re-applies anchors under this object and then realigns through the
	/// subclass's UpdateAlign.
	/// </summary>
	public int Width {
		get { return _widget.width; }
		set {
			_widget.width = value;
			Utils.UpdateAnchors(gameObject);
			
			UpdateAlign();
		}
	}
	
	protected abstract void UpdateAlign();
	
	/// <summary>
	/// Awake runs Init when the object is instantiated active, so sub-widgets exist by the time
	/// PlayersGrid sets Type and Player right after adding the cell.
	/// </summary>
	void Awake() {
        Init();
    }

    protected virtual void Init() {
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END, OnPlayerUpdate);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_HEALING_END, OnPlayerUpdate);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_INJURY_TYPE_CHANGE, OnPlayerUpdate);
	}
	
	/// <summary>
	/// The cell's active state is the filter result; PlayersGrid repositions afterwards so that
	/// hidden cells leave no gaps.
	/// </summary>
	public void ApplyFilter(FilterType type) {
		gameObject.SetActive(Utils.CheckPlayerPosition(_player, type));
	}
	
	public virtual void UpdateUI() {
		
	}

	/// <summary>
	/// Players are compared by reference, so only a cell holding that exact Player object redraws.
	/// </summary>
	public virtual void OnPlayerUpdate(CallEventArgs eventArgs) {
		Player player = (Player)eventArgs.Content;
		
		if (player == _player) {
			SetUI();
			UpdateAlign();
		}
	}
	
	virtual protected void OnDestroy() {
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END, OnPlayerUpdate);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_HEALING_END, OnPlayerUpdate);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_INJURY_TYPE_CHANGE, OnPlayerUpdate);
	}
	
	/// <summary>
	/// Perk icons are layered above the background, with the back at the offset and the icon one
	/// higher; e.g. back depth 10 and offset 5 give 15 and 16.
	/// </summary>
	public void UpdatePerks(int depthOffset) {
		_perks.Grid.Reposition();
		foreach (PerkIcon icon in _perks.PerkIcons) {
			icon.Back.depth = _back.depth + depthOffset;
			icon.Icon.depth = _back.depth + depthOffset + 1;
		}
	}
}
