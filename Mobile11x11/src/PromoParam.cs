/*
 * Static promo configuration parsed from YAML, with one parameter class per promo type, chosen by
 * PromoManager.ParsePromoParam. Each Parse override reads its fields from a mapping node. Decimal
 * fields use the invariant culture, so "1.5" parses the same on any device locale. The
 * three-kickers and mini-pack params hold lists of purchasable items that callers look up by pack
 * ID.
 */
using System.Collections.Generic;
using System.Globalization;
using Selravex.Yaml;

public class PromoParam
{
	public PromoType Type;

	public PromoParam()
	{
	}

	/// <summary>
	/// Does nothing in the base class; subclasses cast the node to a Mapping, so they expect a
	/// mapping node.
	/// </summary>
	public virtual void Parse(Node node)
	{
	}
}

public class DoubleBoostersPromoParam : PromoParam
{
	public float BoosterMultiplier;

	public DoubleBoostersPromoParam()
	{
	}

	public override void Parse(Node node)
	{
		base.Parse(node);
		Mapping root = node as Mapping;
		// For example, BoosterMultiplier text of "2" gives 2.0, and "1.5" gives 1.5.
		BoosterMultiplier = float.Parse(root.GetText("BoosterMultiplier").text, CultureInfo.InvariantCulture);
	}
}

public class EuroPromoParam : PromoParam
{
	protected List<int> _countryIds = new List<int>();

	public List<int> CountryIds
	{
		get { return _countryIds; }
	}

	public EuroPromoParam()
	{

	}

	public override void Parse(Node node)
	{
		base.Parse(node);
		Mapping root = node as Mapping;
		Sequence seq = root.GetSequence("Countries");
		// Each entry of the Countries sequence is a mapping with an id key; for example, entries
		// with id 7 and 12 give CountryIds [7, 12].
		foreach (Mapping item in seq)
		{
			_countryIds.Add(int.Parse(item.GetText("id").text));
		}
	}
}

public class ThreeKickersPromoParam : PromoParam
{
	public readonly List<PromoItem> items = new List<PromoItem>();

	public ThreeKickersPromoParam()
	{
	}

	/// <summary>
	/// Scans the list in order and returns the first item with that pack ID, or null when none
	/// matches.
	/// </summary>
	public PromoItem GetItemByPackID(int id)
	{
		foreach (PromoItem item in items)
		{
			if (item.PackID == id)
			{
				return item;
			}
		}

		return null;
	}

	public override void Parse(Node node)
	{
		base.Parse(node);

		Mapping root = node as Mapping;
		foreach (Mapping mpItem in root.GetSequence("Items"))
		{
			PromoItem item = new PromoItem();
			item.PackID = int.Parse(mpItem.GetText("PackID").text);
			item.Price = float.Parse(mpItem.GetText("Price").text, CultureInfo.InvariantCulture);
			item.FakePrice = float.Parse(mpItem.GetText("FakePrice").text, CultureInfo.InvariantCulture);
			item.BtnSprite = mpItem.GetText("ButtonBg").text;
			item.TitleAlias = mpItem.GetText("TitleAlias").text;
			item.TitleSprite = mpItem.GetText("TitleSprite").text;
			item.ContentName = mpItem.GetText("ContentName").text;
			item.PlayerCellName = mpItem.GetText("PlayerCellName").text;
			// bool.Parse accepts only the words true or false, in any letter case.
			item.NeedCloseBtn = bool.Parse(mpItem.GetText("NeedCloseBtn").text);

			// Rewards sit two levels down, under Prize and then Resources.
			Mapping mpPrize = mpItem.GetMapping("Prize");
			Mapping mpResource = mpPrize.GetMapping("Resources");
			item.Boosters = int.Parse(mpResource.GetText("Boosters").text);
			item.Money = int.Parse(mpResource.GetText("Money").text);
			item.XP = int.Parse(mpResource.GetText("XP").text);
			// The VIP reward is read from the Vip_Points key.
			item.VIP = int.Parse(mpResource.GetText("Vip_Points").text);

			items.Add(item);
		}
	}

	public class PromoItem
	{
		public int PackID;
		public float Price;
		public float FakePrice;
		public string BtnSprite;
		public string TitleAlias;
		public string TitleSprite;
		public string ContentName;
		public string PlayerCellName;
		public bool NeedCloseBtn;
		public int Boosters;
		public int Money;
		public int XP;
		public int VIP;
	}
}

public class MiniPackPromoParam : PromoParam
{
	public readonly List<PromoItem> items = new List<PromoItem>();

	public MiniPackPromoParam()
	{
	}

	public PromoItem GetItemByPackID(int id)
	{
		foreach (PromoItem item in items)
		{
			if (item.PackID == id)
			{
				return item;
			}
		}

		return null;
	}

	public override void Parse(Node node)
	{
		base.Parse(node);

		Mapping root = node as Mapping;
		// Uses the same layout as three-kickers items, but without boosters or display fields.
		foreach (Mapping mpItem in root.GetSequence("Items"))
		{
			PromoItem item = new PromoItem();
			item.PackID = int.Parse(mpItem.GetText("PackID").text);
			item.Price = float.Parse(mpItem.GetText("Price").text, CultureInfo.InvariantCulture);
			item.FakePrice = float.Parse(mpItem.GetText("FakePrice").text, CultureInfo.InvariantCulture);

			Mapping mpPrize = mpItem.GetMapping("Prize");
			Mapping mpResource = mpPrize.GetMapping("Resources");
			item.Money = int.Parse(mpResource.GetText("Money").text);
			item.XP = int.Parse(mpResource.GetText("XP").text);
			item.VIP = int.Parse(mpResource.GetText("Vip_Points").text);

			items.Add(item);
		}
	}

	public class PromoItem
	{
		public int PackID;
		public float Price;
		public float FakePrice;
		public int Money;
		public int XP;
		public int VIP;
	}
}

public class NewYearPromoParam : PromoParam
{
	public NewYearPromoParam() {}

	/// <summary>
	/// Fixed at 2 rather than read from config; Parse is not overridden, so the node's contents are
	/// not read.
	/// </summary>
	public float BoosterMultiplier { get { return 2.0f; } }
}
