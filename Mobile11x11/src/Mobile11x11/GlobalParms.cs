/*
 * Reads the game's balance data from two text resources into the typed parameter objects held
 * here, and defines the small parameter classes those objects use. Load first parses the Rules
 * section into scalar fields. It then walks each other section in turn, building rows through the
 * shared Int, Float and Bool helpers and the row constructors. PvP power points go straight into
 * the global state's PvPHelper, which is sorted once all of them are added. IsLoaded turns true
 * only after every section has parsed.
 */
using Selravex.Yaml;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Mobile11x11
{
	/// <summary>
	/// The game's parameters, read from Resources/Parameters/parameters.yaml: one section a
	/// part, each handed to the loader of that part.
	/// </summary>
	public class GlobalParms
	{
		public const string PARAMETERS_PATH = "Parameters/parameters";
		public const string MANAGER_LEVELS_PATH = "Parameters/manager_levels";

		public ManagerProgress ManagerProgress = new ManagerProgress();
		public SFSBalancerParms Balancers = new SFSBalancerParms();
		public LeagueParamsInfo LeaguesInfo = new LeagueParamsInfo();
		public MasterClassParms MasterClassParms = new MasterClassParms();
		public PvPTournamentParameters PvPTournamentParams = new PvPTournamentParameters();
		public QuestsParms QuestsParms = new QuestsParms();
		public List<BuildingParm> BuildParameters = new List<BuildingParm>();
		public List<Dependency> TransferDependencies = new List<Dependency>();
		public StaminaRegenerationParms StaminaRegeneration = new StaminaRegenerationParms();
		public WorldTourParms WorldTourParms = new WorldTourParms();
		public ProductsParms Products = new ProductsParms();
		public List<VipLevelParm> VipLevels = new List<VipLevelParm>();
		public PositionCombinationParms PositionCombination = new PositionCombinationParms();
		public CountriesParms Countries = new CountriesParms();
		public AllianceParameters AllianceParam = new AllianceParameters();
		public RarityParams RarityParams = new RarityParams();
		public List<TrainingThreshold> PlayerThresholds = new List<TrainingThreshold>();
		public ExchangePriceParms ExchangePrice = new ExchangePriceParms();
		public Dictionary<PromoType, PromoParam> PromoParams = new Dictionary<PromoType, PromoParam>();
		public int SubscriptionDays;
		/// <summary>
		/// Kept as the Scalar node rather than its text, unlike the other Rules values.
		/// </summary>
		public Scalar NewsUrl;
		public int MaxSubstCount;
		public int MaxTeamSize;
		public int TransferUpdateSeconds;
		public float TimeToStopSearchPvPOpponent;
		public int PlayerBoostSeconds = 1;
		public int BuildingBoostSeconds = 1;
		public int TrainBaseCost;
		public float TrainTalentStep;

		public bool IsLoaded { get; private set; }

		/// <summary>
		/// The lists here are only appended to, never cleared, so a second Load would hold every
		/// row twice. Globals.Instance.State must already exist, since the PvP power points are
		/// written into it.
		/// </summary>
		public void Load()
		{
			// The file must be in Resources: Resources.Load returns null for a missing one, and
			// .text then throws before any field is set. Only the root of the first YAML document
			// is read.
			Mapping root = YamlDocumentSelravex.FromYamlContent(Resources.Load<TextAsset>(PARAMETERS_PATH).text).GetRoot(0);
			Mapping rules = root.GetMapping("Rules");
			MaxSubstCount = Int(rules, "MaxSubstCount");
			MaxTeamSize = Int(rules, "MaxTeamSize");
			TransferUpdateSeconds = Int(rules, "TransferUpdateSeconds");
			TimeToStopSearchPvPOpponent = Float(rules, "TimeToStopSearchPvPOpponent");
			PlayerBoostSeconds = Int(rules, "PlayerBoostSeconds");
			BuildingBoostSeconds = Int(rules, "BuildingBoostSeconds");
			TrainBaseCost = Int(rules, "TrainBaseCost");
			TrainTalentStep = Float(rules, "TrainTalentStep");
			SubscriptionDays = Int(rules, "SubscriptionDays");
			NewsUrl = rules.GetText("NewsUrl");

			// Manager levels come from their own file, which is handed whole to ManagerProgress.
			ManagerProgress.InitFromString(Resources.Load<TextAsset>(MANAGER_LEVELS_PATH).text);
			foreach (Mapping row in root.GetSequence("Balancers"))
				Balancers.AddBalancerInfo(Int(row, "Id"), row.GetText("Url").text);
			MasterClassParms.Parse(root.GetMapping("MasterClass"));
			foreach (Mapping row in root.GetSequence("Buildings"))
				BuildParameters.Add(new BuildingParm(row));
			foreach (Mapping row in root.GetSequence("TransferDependencies"))
				TransferDependencies.Add(new Dependency(row));
			// Each sequence item here is a bare scalar read through its value; a non-integer
			// throws FormatException and stops Load.
			foreach (Node price in root.GetMapping("StaminaRegeneration").GetSequence("Prices"))
				StaminaRegeneration.Prices.Add(int.Parse(price.value.ToString()));
			foreach (Node border in root.GetMapping("StaminaRegeneration").GetSequence("Borders"))
				StaminaRegeneration.Borders.Add(int.Parse(border.value.ToString()));
			foreach (Mapping row in root.GetSequence("WorldTourCountries"))
				WorldTourParms.Countries.Add(new WTParmCountry { Id = Int(row, "Id"), WinMoney = Int(row, "WinMoney"), WinXp = Int(row, "WinXp") });
			foreach (Mapping row in root.GetSequence("Countries"))
				Countries.CountriesList.Add(new Country { Id = Int(row, "Id"), Alias = row.GetText("Alias").text, UserCanSelect = bool.Parse(row.GetText("UserCanSelect").text) });
			Mapping alliance = root.GetMapping("Alliance");
			AllianceParam.TitleMinLength = Int(alliance, "TitleMinLength");
			AllianceParam.TitleMaxLength = Int(alliance, "TitleMaxLength");
			AllianceParam.MottoLength = Int(alliance, "MottoLength");
			// Row i of Levels gives the member and point limits of alliance level i + 1, the order
			// AllianceParameters reads them in.
			foreach (Mapping row in alliance.GetSequence("Levels"))
			{
				AllianceParam.MembersByLevel.Add(Int(row, "Members"));
				AllianceParam.PointsByLevel.Add(Int(row, "Points"));
			}
			// Enum.Parse is case-sensitive and throws on an unknown rarity name. Colours are
			// hexadecimal text: Convert.ToInt32 with base 16 turns "FF8800" into 16746496 before
			// IntToColor receives it.
			foreach (Mapping row in root.GetSequence("Rarities"))
				RarityParams.Rarities.Add(new PlayerRarity
				{
					Id = Int(row, "Id"),
					Rarity = (eRarity)Enum.Parse(typeof(eRarity), row.GetText("Rarity").text),
					Alias = row.GetText("Alias").text,
					BgColor = Selravex.SelravexUtils.IntToColor(Convert.ToInt32(row.GetText("BgColor").text, 16)),
					BorderColor = Selravex.SelravexUtils.IntToColor(Convert.ToInt32(row.GetText("BorderColor").text, 16)),
					AvatarBackColor = Selravex.SelravexUtils.IntToColor(Convert.ToInt32(row.GetText("AvatarBackColor").text, 16)),
				});
			foreach (Mapping row in root.GetSequence("TrainingThresholds"))
				PlayerThresholds.Add(new TrainingThreshold { Level = Int(row, "Level"), Experience = long.Parse(row.GetText("Experience").text) });
			// Rows write through the indexer, so a later row for the same currency replaces an
			// earlier one.
			foreach (Mapping row in root.GetSequence("ExchangePrice"))
				ExchangePrice.Ratios[(eCurrency)Enum.Parse(typeof(eCurrency), row.GetText("Currency").text)] = Float(row, "Ratio");
			// Only promo types with a node under Promos get an entry; the rest are absent from
			// PromoParams.
			foreach (PromoType type in Enum.GetValues(typeof(PromoType)))
			{
				Node promo = root.GetMapping("Promos").GetNode(type.ToString());
				if (promo != null)
					PromoParams[type] = PromoManager.ParsePromoParam(promo);
			}
			foreach (Mapping row in root.GetSequence("Products"))
				Products.VerificationPacks.Add(new VerificationPack(row));
			foreach (Mapping row in root.GetSequence("PvPPowerPoints"))
				Globals.Instance.State.PvPHelper.AddPowerPointParam(Int(row, "Power"), Int(row, "Points"));
			// Sorted once, after every power point has been added.
			Globals.Instance.State.PvPHelper.SortPowerPoints();
			foreach (Mapping row in root.GetSequence("VipLevels"))
				VipLevels.Add(new VipLevelParm(row));
			LoadLeagues(root.GetSequence("Leagues"));
			LoadQuests(root.GetMapping("Quests"));
			LoadTournaments(root.GetMapping("PvPTournaments"));
			IsLoaded = true;
		}

		private void LoadLeagues(Sequence leagues)
		{
			foreach (Mapping row in leagues)
			{
				LeagueParamsInfo.LeagueParam league = new LeagueParamsInfo.LeagueParam { NameAlias = row.GetText("NameAlias").text, LeagueNumber = Int(row, "Number") };
				// Each league gets its divisions, built from the Divisions rows, before AddStage
				// receives it.
				foreach (Mapping division in row.GetSequence("Divisions"))
					league.Divisions.Add(new LeagueParamsInfo.LeagueDivisionParam(division));
				LeaguesInfo.AddStage(league);
			}
		}

		private void LoadQuests(Mapping quests)
		{
			// Values are passed by position into AddQuestInfo, so the argument order must match
			// its parameters.
			foreach (Mapping row in quests.GetSequence("Infos"))
				QuestsParms.AddQuestInfo(Int(row, "Id"), row.GetText("Name").text, row.GetText("Target").text, row.GetText("Icon").text, Bool(row, "HasCounter"),
					Bool(row, "IsPaid"), Int(row, "Priority"), Bool(row, "HasTimer"), row.GetText("GoogleId").text, Int(row, "ProgressToShow"));
			foreach (Mapping row in quests.GetSequence("PaidStages"))
				QuestsParms.AddPaidQuestStage(new PaidQuestStage(Int(row, "Count"), Int(row, "Price")));
			foreach (Mapping row in quests.GetSequence("PaidDependencies"))
				QuestsParms.PaidQuestDependencies.Add(new Dependency(row));
		}

		private void LoadTournaments(Mapping tournaments)
		{
			PvPTournamentParams.LeavePenaltyTime = Int(tournaments, "LeavePenaltyTime");
			foreach (Mapping row in tournaments.GetSequence("Sections"))
			{
				PvPTournamentSectionParam section = new PvPTournamentSectionParam
				{
					SectionType = (ePvPTournSection)Enum.Parse(typeof(ePvPTournSection), row.GetText("Section").text),
					StartDelayFromZero = Int(row, "StartDelayFromZero"),
					FillingTime = Int(row, "FillingTime"),
					PeriodBetweenTournaments = Int(row, "PeriodBetweenTournaments"),
				};
				// Sections are keyed by type, so of two rows for one section the later one stays.
				PvPTournamentParams.PvPSectionParam[section.SectionType] = section;
			}
			foreach (Mapping row in tournaments.GetSequence("Items"))
			{
				PvPTournamentParamItem item = new PvPTournamentParamItem
				{
					id = Int(row, "Id"),
					Section = (ePvPTournSection)Enum.Parse(typeof(ePvPTournSection), row.GetText("Section").text),
					NameAlias = row.GetText("NameAlias").text,
					Icon = row.GetText("Icon").text,
					EntryPrice = Int(row, "EntryPrice"),
					MaxCountParticipants = Int(row, "MaxCountParticipants"),
					BoosterPrize = Int(row, "BoosterPrize"),
					CooldownMinutes = Int(row, "CooldownMinutes"),
					Requirements = new PvPTournRequirements(Int(row, "ManagerLevelMin"), Int(row, "ManagerLevelMax"), Int(row, "VipLevel"), Int(row, "ManagerLevelStrictMax")),
				};
				item.ToursParams.Name = item.NameAlias;
				item.ToursParams.StageCount = Int(row, "StageCount");
				item.ToursParams.DelaySec = Int(row, "DelaySec");
				item.ToursParams.ForceIntoBuilderTimeSec = Int(row, "ForceIntoBuilderTimeSec");
				// One prize is added for each listed value, in file order.
				foreach (Node prize in row.GetSequence("StagePrizes"))
					item.ToursParams.StagePrizes.Add(int.Parse(prize.value.ToString()));
				PvPTournamentParams.PvpTourItems.Add(item);
			}
		}

		public VipLevelParm GetVipLevel(int level)
		{
			// Returns null when no level matches, as List.Find gives the default of a class type.
			return VipLevels.Find(v => v.Level == level);
		}

		public static int Int(Mapping row, string key)
		{
			// int.Parse throws FormatException on text that isn't a whole number, so one bad value
			// stops Load.
			return int.Parse(row.GetText(key).text);
		}

		/// <summary>The file's decimals are written with a dot, whatever the device's culture.</summary>
		public static float Float(Mapping row, string key)
		{
			return float.Parse(row.GetText(key).text, CultureInfo.InvariantCulture);
		}

		private static bool Bool(Mapping row, string key)
		{
			// bool.Parse accepts "true" or "false" in any case, with surrounding spaces, and
			// throws on anything else.
			return bool.Parse(row.GetText(key).text);
		}
	}

	/// <summary>
	/// Stamina regeneration: the price of each refresh of the day, and the stamina borders that
	/// colour a team's stamina.
	/// </summary>
	public class StaminaRegenerationParms
	{
		public List<int> Prices = new List<int>();
		public List<int> Borders = new List<int>();
	}

	/// <summary>
	/// A VIP level: the boosters bought to reach it and its bonuses.
	/// </summary>
	public class VipLevelParm
	{
		public int Level;
		public int Boosters;
		public int MoneyBonus;
		public float ExpBonusFactor;
		public float PvPBonusFactor;

		public VipLevelParm(Mapping row)
		{
			Level = GlobalParms.Int(row, "Level");
			Boosters = GlobalParms.Int(row, "Boosters");
			MoneyBonus = GlobalParms.Int(row, "MoneyBonus");
			ExpBonusFactor = GlobalParms.Float(row, "ExpBonusFactor");
			PvPBonusFactor = GlobalParms.Float(row, "PvPBonusFactor");
		}
	}

	/// <summary>
	/// What a pack is: its id, kind, label, picture and name alias.
	/// </summary>
	public class PackInfo
	{
		public int ID;
		public ePackType PackType;
		public ePackLabelType Label;
		public string Image;
		public string Alias;
	}

	/// <summary>
	/// A pack on sale in the store: its product id, its price and the boosters it gives.
	/// </summary>
	public class VerificationPack
	{
		public int ID;
		public string ProductID;
		public string Name;
		public float Price;
		/// <summary>
		/// The constructor doesn't read this, so it stays 0 after parsing.
		/// </summary>
		public int LocalPrice;
		public string CurrencyCode;
		public int Amount;
		public int BonusAmount;
		/// <summary>
		/// The constructor doesn't read this either; it stays true.
		/// </summary>
		public bool Active = true;
		public PackInfo PackInfo;

		public VerificationPack(Mapping row)
		{
			ID = GlobalParms.Int(row, "Id");
			ProductID = row.GetText("ProductId").text;
			Name = row.GetText("Name").text;
			Price = GlobalParms.Float(row, "Price");
			CurrencyCode = row.GetText("CurrencyCode").text;
			Amount = GlobalParms.Int(row, "Amount");
			BonusAmount = GlobalParms.Int(row, "BonusAmount");
			PackInfo = new PackInfo
			{
				ID = ID,
				PackType = (ePackType)Enum.Parse(typeof(ePackType), row.GetText("Type").text),
				Label = (ePackLabelType)Enum.Parse(typeof(ePackLabelType), row.GetText("Label").text),
				Image = row.GetText("Image").text,
				Alias = row.GetText("Alias").text,
			};
		}
	}

	public class ProductsParms
	{
		public List<VerificationPack> VerificationPacks = new List<VerificationPack>();

		public VerificationPack GetVerificationPack(int id)
		{
			return VerificationPacks.Find(p => p.ID == id);
		}

		public PackInfo GetPackInfo(int id)
		{
			VerificationPack pack = GetVerificationPack(id);
			// Returns null for an id with no pack.
			return pack != null ? pack.PackInfo : null;
		}

		public VerificationPack GetTopJoyItem()
		{
			// The first TAPJOY pack in file order, or null.
			return VerificationPacks.Find(p => p.PackInfo.PackType == ePackType.TAPJOY);
		}

		/// <summary>Offer-wall packs are not sold in the store's list.</summary>
		public bool IsIgnorePack(ePackType type)
		{
			return type == ePackType.TAPJOY;
		}
	}
}

namespace Mobile11x11
{
	/// <summary>
	/// A country a club can come from; its name is localized by its alias.
	/// </summary>
	public class Country
	{
		public int Id;
		public string Alias;
		public bool UserCanSelect = true;

		public string GetLocalizedName()
		{
			// An alias with no localized text comes back as the alias itself.
			return Localization.Get(Alias).String;
		}
	}

	public class CountriesParms
	{
		public List<Country> CountriesList = new List<Country>();

		public Country GetCountryById(int id)
		{
			// Returns null when no country has the id.
			return CountriesList.Find(c => c.Id == id);
		}
	}
}

namespace Mobile11x11
{
	/// <summary>
	/// Alliance rules: the length limits of a title and motto, and by alliance level the most
	/// members and points it can hold.
	/// </summary>
	public class AllianceParameters
	{
		public int TitleMinLength;
		public int TitleMaxLength;
		public int MottoLength;
		public List<int> MembersByLevel = new List<int>();
		public List<int> PointsByLevel = new List<int>();

		public int MaxMembers(int level)
		{
			return ByLevel(MembersByLevel, level);
		}

		public int MaxPoints(int level)
		{
			return ByLevel(PointsByLevel, level);
		}

		// Levels start at 1; past the last listed level the last value holds.
		private static int ByLevel(List<int> values, int level)
		{
			// For example, with [10, 15, 20]: level 1 gives 10, level 5 clamps index 4 to 2 and
			// gives 20, level 0 or below gives 10, and an empty list gives 0.
			return values.Count == 0 ? 0 : values[Mathf.Clamp(level - 1, 0, values.Count - 1)];
		}
	}

	/// <summary>
	/// A rarity a player can have: its name alias and the colours of its cards.
	/// </summary>
	public class PlayerRarity
	{
		public int Id;
		public eRarity Rarity;
		public string Alias;
		public Color BgColor = Color.white;
		public Color BorderColor = Color.white;
		public Color AvatarBackColor = Color.white;
	}

	public class RarityParams
	{
		public static readonly Color BLACK_PLAYER_NAME_COLOR = Color.white;
		public static readonly Color BLACK_STRIPES_COLOR = new Color(0.25f, 0.25f, 0.25f, 1f);

		public List<PlayerRarity> Rarities = new List<PlayerRarity>();

		/// <summary>An unknown id is a regular player.</summary>
		public PlayerRarity GetPlayerRarityById(int id)
		{
			// The fallback is built anew on each call, keeps the white default colours, and is
			// never added to Rarities.
			return Rarities.Find(r => r.Id == id) ?? new PlayerRarity { Id = id, Rarity = eRarity.REGULAR, Alias = "rarity_regular" };
		}
	}

	/// <summary>
	/// The XP a player needs at a level to train to the next.
	/// </summary>
	public class TrainingThreshold
	{
		public int Level;
		public long Experience;
	}

	/// <summary>
	/// Boosters paid for each missing unit of a currency when boosters make up the shortfall.
	/// </summary>
	public class ExchangePriceParms
	{
		public Dictionary<eCurrency, float> Ratios = new Dictionary<eCurrency, float>();

		public float GetCurrentRatio(eCurrency currency)
		{
			float ratio;
			// An unlisted currency gives 0.
			return Ratios.TryGetValue(currency, out ratio) ? ratio : 0f;
		}
	}
}
