using Library11x11;
using Mobile11x11;
using Selravex.UI;
using System;
using UnityEngine;

/// <summary>
/// Shows a header hint with the localized Alias over its object while it is pressed.
/// </summary>
public class HeaderHintCreator : MonoBehaviour
{
	public string Alias;
	public Vector3 Offset = new Vector3(0f, 60f, 0f);
	private HeaderHint _hint;

	private void OnPress(bool pressed)
	{
		if (!enabled)
			return;
		if (pressed && _hint == null)
			_hint = Utils.AddHeaderHint(Alias, gameObject, Offset);
		else if (!pressed && _hint != null)
		{
			Destroy(_hint.gameObject);
			_hint = null;
		}
	}
}

/// <summary>
/// One item of the values bar: an icon and its label.
/// </summary>
public class UserValuesItem : MonoBehaviour
{
	public SelravexUISprite Icon;
	public SelravexUILabel Label;
}

/// <summary>
/// The bar over a screen with the player's money, boosters, squad size and, on the transfer
/// market, the time to the next offer and the refresh button.
/// </summary>
public class UserValues : MonoBehaviour
{
	public enum Type
	{
		Default,
		Transfer,
	}

	public UIWidget Bg;
	public UserValuesItem MoneyItem;
	public UserValuesItem BoosterItem;
	public UserValuesItem PlayerItem;
	public UserValuesItem TimeItem;
	public UIButton RefreshButton;
	public SelravexUILabel RefreshLabel;
	private Type _type;

	public Type ValuesType
	{
		get { return _type; }
		set
		{
			_type = value;
			bool transfer = value == Type.Transfer;
			TimeItem.gameObject.SetActive(transfer);
			RefreshButton.gameObject.SetActive(transfer);
		}
	}

	/// <summary>The bar spans the screen's width.</summary>
	public void OnScreenResize()
	{
		Bg.width = Screen.width;
	}
}

/// <summary>
/// A set-piece taker's place in the roles: its role, its order, and the player in it. A
/// blocked place takes no one; a disabled one can't be changed.
/// </summary>
public class RolePlayerCell : MonoBehaviour
{
	public PlayerAvatar Avatar;
	public SelravexUILabel IndexLabel;
	public UIButton CancelButton;
	public FootballerRole Role;
	public bool ItemEnabled = true;
	private int _index;
	private bool _blocked;
	private Player _player;

	public int Index
	{
		get { return _index; }
		set
		{
			_index = value;
			IndexLabel.text = (value + 1).ToString();
		}
	}

	public bool Blocked
	{
		get { return _blocked; }
		set
		{
			_blocked = value;
			if (value)
				RemovePlayer();
		}
	}

	public Player Player
	{
		get { return _player; }
		set
		{
			_player = _blocked ? null : value;
			Avatar.gameObject.SetActive(_player != null);
			CancelButton.gameObject.SetActive(_player != null && ItemEnabled);
			if (_player != null)
				Avatar.Player = _player;
		}
	}

	public void RemovePlayer()
	{
		Player = null;
	}
}

/// <summary>
/// The builder's button that buys the team's stamina back with boosters.
/// </summary>
public class EnergyRegenBooster : MonoBehaviour
{
	public DialogButton RegenButton;

	private void Awake()
	{
		RegenButton.CloseDialogOnClick = false;
		EventDelegate.Add(RegenButton.Button.onClick, () => { if (Utils.TryRegenTeamStamina()) DisableRegenBtn(); });
	}

	public void DisableRegenBtn()
	{
		RegenButton.ButtonEnabled = false;
	}
}

/// <summary>
/// A player cell's action button: what it does depends on the screen (Type) the cell is on. On
/// the transfer market it buys the player for his price; in the squad it trains him.
/// </summary>
public class ActionButton : MonoBehaviour
{
	public DialogButton Button;
	public eGameState Type;
	private Player _player;

	public Player Player
	{
		get { return _player; }
		set
		{
			_player = value;
			TransferSlot slot = value as TransferSlot;
			if (Type == eGameState.E_TRANSFER && slot != null)
				Button.Label.Format(slot.PriceType == selrizo.ResourceType.BOOSTERS ? "booster_icon_big" : "money_icon_big", slot.Price);
			else if (Type == eGameState.E_PLAYER_LIST)
				Button.Label.Alias = "train";
		}
	}

	private void Awake()
	{
		Button.CloseDialogOnClick = false;
		EventDelegate.Add(Button.Button.onClick, OnClick);
	}

	private void OnClick()
	{
		eShopProblems problems;
		if (Type == eGameState.E_TRANSFER)
			Utils.TryBuyPlayer((TransferSlot)_player);
		else if (Type != eGameState.E_PLAYER_LIST)
			return;
		else if (Globals.Instance.CkTrainAvailability(_player, out problems))
			SFSllxll.Instance.PlayerTrainingRequest(_player);
		else
			Utils.ShowProblemDialog(problems, 0, true, _player);
	}
}
