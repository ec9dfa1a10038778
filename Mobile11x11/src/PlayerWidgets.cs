using Library11x11;
using Mobile11x11;
using Selravex.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using Perk = Library11x11.Perk;

/// <summary>
/// A country's flag; the hint over it names the country.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Flag : MonoBehaviour
{
	public SelravexUISprite FlagSprite;
	public bool HintInverseY;
	private int _countryId;

	private void Awake()
	{
		// A flag added to a sprite at run time shows on that sprite.
		if (FlagSprite == null)
			FlagSprite = GetComponent<SelravexUISprite>();
	}

	public int CountryID
	{
		get { return _countryId; }
		set
		{
			_countryId = value;
			FlagSprite.spriteName = "flag_" + value;
		}
	}
}

/// <summary>
/// A player's country flag.
/// </summary>
public class PlayerFlag : MonoBehaviour
{
	public SelravexUISprite FlagSprite;

	public Player Player
	{
		set { FlagSprite.spriteName = "flag_" + value.CountryID; }
	}
}

/// <summary>
/// A kit drawn as a shirt in the kit's colours and pattern; as a replays table's cell, the
/// opponent's kit of its replay.
/// </summary>
public class ShirtCell : BaseCell
{
	public enum eDataType
	{
		DEFAULT,
		REPLAY,
	}

	public SelravexUISprite Shirt;
	public SelravexUISprite Stripes;
	public SelravexUISprite Decor;
	public eDataType DataType;
	private KitInfo _kit = new KitInfo();

	public KitInfo KitInfo
	{
		get { return _kit; }
		set
		{
			_kit = value ?? new KitInfo();
			SetType(_kit.Type);
			SetPrimaryColor(_kit.PrimaryColor);
			SetSecondaryColor(_kit.SecondaryColor);
			SetThirdColor(_kit.ThirdColor);
		}
	}

	public override object Data
	{
		set
		{
			base.Data = value;
			if (DataType == eDataType.REPLAY)
				KitInfo = ((ReplayData)value).OpponentTeam.KitInfo;
		}
	}

	public void SetData(selrizo.Tshirt shirt)
	{
		KitInfo = KitInfo.FromTShirt(shirt);
	}

	public void SetType(int type)
	{
		_kit.Type = type;
		Stripes.spriteName = "shirt_type_" + type;
	}

	public void SetPrimaryColor(Color color) { _kit.PrimaryColor = color; Shirt.color = color; }
	public void SetSecondaryColor(Color color) { _kit.SecondaryColor = color; Stripes.color = color; }
	public void SetThirdColor(Color color) { _kit.ThirdColor = color; Decor.color = color; }
}

/// <summary>
/// A large shirt, as the team builder and the match result show a team's kit.
/// </summary>
public class BigShirt : ShirtCell
{
}

/// <summary>
/// A player's talent as a row of stars.
/// </summary>
public class PlayerTalent : MonoBehaviour
{
	public UITable Table;
	private readonly List<SelravexUISprite> _stars = new List<SelravexUISprite>();

	public Player Player
	{
		set
		{
			_stars.ForEach(s => Destroy(s.gameObject));
			_stars.Clear();
			for (int i = 0; i < value.Talent; i++)
			{
				SelravexUISprite star = NGUITools.AddChild<SelravexUISprite>(Table.gameObject);
				star.spriteName = "talent_star";
				_stars.Add(star);
			}
			Table.Reposition();
		}
	}
}

/// <summary>
/// A player's face with their shirt number, level and the marks of an injury or a card.
/// </summary>
public class PlayerAvatar : MonoBehaviour
{
	public enum eType
	{
		BIG,
		SMALL,
		PROMO,
	}

	public SelravexUISprite Face;
	public SelravexUISprite InjuryIcon;
	public SelravexUISprite CardIcon;
	public SelravexUILabel Num;
	public PlayerLevel Level;
	public bool IsHighlightable = true;
	private Player _player;
	private eType _type;

	public Player Player
	{
		get { return _player; }
		set
		{
			_player = value;
			LastName = value.LastName;
			Num.text = value.Number.ToString();
			Level.Player = value;
			InjuryIcon.gameObject.SetActive(value.HasInjury);
			CardIcon.gameObject.SetActive(value.RedCards > 0 || value.Disqualification > 0);
		}
	}

	public SelravexUILabel NameLabel;

	public string LastName
	{
		get { return NameLabel.text; }
		set { NameLabel.text = value; }
	}

	/// <summary>BIG faces are 200 px, SMALL 120 and PROMO 160; a small one has no number.</summary>
	public eType Type
	{
		get { return _type; }
		set
		{
			_type = value;
			Face.width = Face.height = value == eType.BIG ? 200 : value == eType.SMALL ? 120 : 160;
			Num.gameObject.SetActive(value != eType.SMALL);
		}
	}
}

/// <summary>
/// A player's face in the profile.
/// </summary>
public class PlayerProfileAvatar : PlayerAvatar
{
}

/// <summary>
/// A player's position and, beside it, the combination position they learned.
/// </summary>
public class PlayerPosition : MonoBehaviour
{
	public SelravexUILabel PositionLabel;
	public SelravexUILabel CombinationLabel;
	public SelravexUISprite SinglePosSpr;
	public event Action onDataUpdate;
	private Player _player;

	public Player Player
	{
		get { return _player; }
		set
		{
			_player = value;
			SetPositions(value.Position);
			CombinationLabel.text = value.Combination != Positions.NONE ? value.Combination.GetPrimaryPosition().ToString() : string.Empty;
		}
	}

	public int Width
	{
		get { return SinglePosSpr.width; }
		set { SinglePosSpr.width = value; }
	}

	public void SetPositions(Positions position)
	{
		PositionLabel.text = position.GetPrimaryPosition().ToString();
		if (onDataUpdate != null)
			onDataUpdate();
	}
}

/// <summary>
/// One perk's icon with its level.
/// </summary>
public class PerkIcon : MonoBehaviour
{
	public SelravexUISprite Back;
	public SelravexUISprite Icon;
	public SelravexUILabel Level;
	public Perk Perk;

	/// <summary>A perk and its level.</summary>
	public void SetPerk(Pair<Perk, int> perk)
	{
		Perk = perk.First;
		Icon.spriteName = "perk_" + perk.First.ToString().ToLowerInvariant();
		Level.text = perk.Second.ToString();
	}

	public int Size
	{
		get { return Icon.width; }
		set { Icon.width = Icon.height = value; }
	}
}

/// <summary>
/// A player's perks as a grid of icons.
/// </summary>
[RequireComponent(typeof(UIGrid))]
public class PlayerPerks : MonoBehaviour
{
	public enum eType
	{
		BIG,
		SMALL,
		SMALL2,
	}

	public UIGrid Grid;
	public eType Type;
	private readonly List<PerkIcon> _icons = new List<PerkIcon>();

	public IEnumerable<PerkIcon> PerkIcons
	{
		get { return _icons; }
	}

	public Player Player
	{
		set
		{
			_icons.ForEach(i => Destroy(i.gameObject));
			_icons.Clear();
			foreach (Pair<Perk, int> perk in value.Perks)
			{
				PerkIcon icon = Selravex.SelravexUtils.AddChild<PerkIcon>(Grid.gameObject, GlobalVars.PerkIconBigPath);
				icon.SetPerk(perk);
				_icons.Add(icon);
			}
			Grid.Reposition();
		}
	}

	public void SetPivot(UIWidget.Pivot pivot)
	{
		Grid.pivot = pivot;
		Grid.Reposition();
	}
}

/// <summary>
/// The discount a transfer offer carries, as a label.
/// </summary>
public class TransferDiscountLabel : MonoBehaviour
{
	public SelravexUILabel Label;

	public string LabelStr
	{
		get { return Label.text; }
		set { Label.text = value; }
	}
}
