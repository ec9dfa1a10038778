using Library11x11;
using selrizo;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mobile11x11
{
	/// <summary>
	/// The player's club as the server last sent it, and the managers that keep its parts.
	/// </summary>
	public class GlobalState
	{
		public TeamInfo Team = new TeamInfo { IsPlayer = true };
		public BuildingList Buildings = new BuildingList();
		public IResourceManager Resources = new ResourceManager();
		public MatchKeeper CurrentMatch = new MatchKeeper();
		public LeagueManager LeagueManager = new LeagueManager();
		public PVPTournamentManager PvPTournamentManager = new PVPTournamentManager();
		public AllianceManager Alliance = new AllianceManager();
		public VipRank VipRank = new VipRank();
		public StaffInfo Staff = new StaffInfo();
		public StadiumUpgrades StadiumUpgrades = new StadiumUpgrades();
		public TransferMarket Transfer = new TransferMarket();
		public WorldTourState WorldTour = new WorldTourState();
		public ChampionshipState Championship = new ChampionshipState();
		public SubscriptionsState Subscriptions = new SubscriptionsState();
		public PvPHelper PvPHelper = new PvPHelper();
		public MatchRestoreManager MatchRestore = new MatchRestoreManager();
		public SchemesCombination SchemesCombination = new SchemesCombination();
		public ReplayController ReplayController = new ReplayController();
		public PromoManager PromoManager = new PromoManager();
		public NewsMgr NewsMgr = new NewsMgr();
		public Quests Quests = new Quests();
		public List<string> ReceiptID = new List<string>();
		public int ManagerLevel;
		public long ManagerXp;
		public int StaminaRefreshCount;

		public Building GetBuilding(eBuildingType type)
		{
			return Buildings.Find(b => b.Type == type);
		}

		/// <summary>
		/// Takes the club from the login profile.
		/// </summary>
		public void InitFromProfile(DetailedProfile profile)
		{
			ClubInfo club = profile.club_info;
			Team.Name = profile.display_name;
			Team.CountryID = club.country_id;
			Team.Kit = KitInfo.FromTShirt(profile.tshirt);
			Team.VipLevel = club.vip_level;
			Team.ManagerLevel = club.manager_level;
			Team.TeamList = new PlayerList(profile.kickers, profile.tshirt);
			Team.MaxTeamSize = Globals.Instance.Parms.MaxTeamSize;
			if (club.strategy != null)
				Team.Tactic = new Tactic { GeneralTactic = (GeneralTactic)club.strategy.general_tactic, AttackStyle = (AttackStyle)club.strategy.attack_style, TacklingStyle = (TacklingStyle)club.strategy.tackling_style };
			ManagerLevel = club.manager_level;
			ManagerXp = club.manager_xp;
			StaminaRefreshCount = club.stamina_refresh_count;
			Resources.SetResourceCount(eCurrency.E_MONEY, club.money)
				.SetResourceCount(eCurrency.E_XP, club.xp)
				.SetResourceCount(eCurrency.E_BOOST, club.boosters)
				.SetResourceCount(eCurrency.E_MANAGER_XP, club.manager_xp)
				.SetResourceCount(eCurrency.E_FANS, club.fans);
			VipRank.Init(club.vip_level, club.vip_boosters);
			Buildings = new BuildingList(profile.buildings.ConvertAll(b => new Building(b)));
			Staff.Init(profile.specialists);
			Transfer.Init(profile.transfer);
			ReceiptID = new List<string>(profile.receipt_id);
			Subscriptions.Init(profile.subscription);
			Globals.Instance.TimeInfo.InitFromProfile(profile);
		}

		/// <summary>
		/// Called on each tick with the game's speed: the transfer market counts down.
		/// </summary>
		public void Update(int timeSpeed)
		{
			Transfer.Update(timeSpeed);
			PromoManager.Update();
		}
	}

	/// <summary>
	/// The club's money, XP, boosters and the rest, by currency.
	/// </summary>
	public class ResourceManager : IResourceManager
	{
		private readonly Dictionary<eCurrency, long> _counts = new Dictionary<eCurrency, long>();

		public long GetResourceCount(eCurrency currency)
		{
			long count;
			return _counts.TryGetValue(currency, out count) ? count : 0;
		}

		public IResourceManager SubResourceCount(eCurrency currency, long value)
		{
			return SetResourceCount(currency, GetResourceCount(currency) - value);
		}

		public IResourceManager AddResourceCount(eCurrency currency, long value)
		{
			return SetResourceCount(currency, GetResourceCount(currency) + value);
		}

		/// <summary>A new count is told to the counters that show it.</summary>
		public IResourceManager SetResourceCount(eCurrency currency, long value)
		{
			_counts[currency] = value;
			InGameEvent changed;
			if (Changed.TryGetValue(currency, out changed))
				EventManager.Instance.callEvent(changed, value);
			return this;
		}

		private static readonly Dictionary<eCurrency, InGameEvent> Changed = new Dictionary<eCurrency, InGameEvent>
		{
			{ eCurrency.E_MONEY, InGameEvent.MONEY_COUNT_CHANGE },
			{ eCurrency.E_XP, InGameEvent.XP_COUNT_CHANGE },
			{ eCurrency.E_BOOST, InGameEvent.BOOST_COUNT_CHANGE },
			{ eCurrency.E_MANAGER_XP, InGameEvent.MANAGER_XP_COUNT_CHANGE },
		};
	}

	/// <summary>
	/// The VIP rank: boosters bought raise it through the levels of the parameters, and each
	/// level gives its bonuses.
	/// </summary>
	public class VipRank
	{
		public event Action onAddBooster;

		public int Level { get; private set; }
		public double CurrentCountBooster { get; private set; }

		public void Init(int level, long boosters)
		{
			Level = level;
			CurrentCountBooster = boosters;
		}

		private VipLevelParm Parm
		{
			get { return Globals.Instance.Parms.GetVipLevel(Level); }
		}

		public int MoneyBonus { get { return Parm != null ? Parm.MoneyBonus : 0; } }
		public float ExpBonusFactor { get { return Parm != null ? Parm.ExpBonusFactor : 1f; } }
		public float PVPBonusFactor { get { return Parm != null ? Parm.PvPBonusFactor : 1f; } }

		/// <summary>The boosters that reach the next level.</summary>
		public int ProgressEndValue
		{
			get { return ProgressEndValueForLevel(Level); }
		}

		public int ProgressEndValueForLevel(int level)
		{
			VipLevelParm next = Globals.Instance.Parms.GetVipLevel(level + 1);
			return next != null ? next.Boosters : (int)CurrentCountBooster;
		}

		/// <summary>
		/// Counts bought boosters (or sets the total when not added) and climbs the levels
		/// they reach.
		/// </summary>
		public void AddBoosters(long boosters, bool add)
		{
			CurrentCountBooster = add ? CurrentCountBooster + boosters : boosters;
			VipLevelParm next;
			while ((next = Globals.Instance.Parms.GetVipLevel(Level + 1)) != null && CurrentCountBooster >= next.Boosters)
				Level++;
			if (onAddBooster != null)
				onAddBooster();
		}
	}

	/// <summary>
	/// A kind of specialist the club has hired, at its level.
	/// </summary>
	public class SpecialistInfo
	{
		public int Level;

		// Each veteran level takes a tenth off master-class prices, down to half.
		public float GetCurrentDiscountMultiplier()
		{
			return Mathf.Max(0.5f, 1f - Level * 0.1f);
		}
	}

	public class StaffInfo
	{
		public SpecialistInfo Builders = new SpecialistInfo();
		public SpecialistInfo Coaches = new SpecialistInfo();
		public SpecialistInfo Scouts = new SpecialistInfo();
		public SpecialistInfo Veterans = new SpecialistInfo();
		public SpecialistInfo Doctors = new SpecialistInfo();
		public SpecialistInfo Surgeons = new SpecialistInfo();

		/// <summary>The server names each specialist by its SpecialistType.</summary>
		public void Init(List<Specialist> specialists)
		{
			foreach (Specialist specialist in specialists)
			{
				SpecialistType type;
				if (Enum.TryParse(specialist.name, true, out type))
					Get(type).Level = specialist.level;
			}
		}

		public SpecialistInfo Get(SpecialistType type)
		{
			switch (type)
			{
				case SpecialistType.BUILDER: return Builders;
				case SpecialistType.COACH: return Coaches;
				case SpecialistType.SCOUT: return Scouts;
				case SpecialistType.VETERAN: return Veterans;
				case SpecialistType.DOCTOR: return Doctors;
				default: return Surgeons;
			}
		}
	}

	/// <summary>
	/// The stadium's parts; those being built bring no bonus until they are done.
	/// </summary>
	public class StadiumUpgrades
	{
		public List<StadiumUpgrade> Upgrades = new List<StadiumUpgrade>();

		public List<StadiumUpgrade> UpgradesUnderConstruction
		{
			get { return Upgrades.FindAll(u => u.TimeLeft > 0); }
		}

		public StadiumUpgrade GetByType(eStadiumUpgrade type)
		{
			return Upgrades.Find(u => u.Parm.Type == type);
		}

		// Each finished level adds a twentieth to XP and PvP points, and MONEY_PER_LEVEL to a
		// win's money.
		public const int MONEY_PER_LEVEL = 10;

		private int FinishedLevels
		{
			get
			{
				int levels = 0;
				Upgrades.ForEach(u => levels += u.TimeLeft > 0 ? u.Level - 1 : u.Level);
				return levels;
			}
		}

		public int MoneyBonus { get { return FinishedLevels * MONEY_PER_LEVEL; } }
		public float ExpBonusFactor { get { return 1f + FinishedLevels * 0.05f; } }
		public float PvPBonusFactor { get { return 1f + FinishedLevels * 0.05f; } }
	}

	/// <summary>
	/// The transfer market: the players offered, and the time until the next offer.
	/// </summary>
	public class TransferMarket
	{
		public List<TransferSlot> Players = new List<TransferSlot>();
		public float TimeLeft;
		public int UpdateTime;
		public int RefreshCount;

		/// <summary>
		/// The list the server generated, with the time to the next; none generated yet leaves
		/// UpdateTime at 0.
		/// </summary>
		public void Init(Transfer transfer)
		{
			Players.Clear();
			UpdateTime = 0;
			if (transfer == null || transfer.kickers.Count == 0)
				return;
			foreach (TransferKicker offer in transfer.kickers)
			{
				TransferSlot slot = new TransferSlot();
				slot.UpdateFromKicker(offer.kicker, true);
				slot.Id = offer.id;
				slot.Price = offer.price;
				slot.PriceType = offer.price_type;
				Players.Add(slot);
			}
			UpdateTime = Globals.Instance.Parms.TransferUpdateSeconds;
			TimeLeft = Mathf.Max(0f, transfer.transfer_meta.update_time / 1000 - Globals.Instance.GetSelravexTime());
			RefreshCount = transfer.transfer_meta.quantity;
		}

		public void Update(int timeSpeed)
		{
			TimeLeft = Mathf.Max(0f, TimeLeft - timeSpeed);
		}

		/// <summary>Each refresh costs one booster more than the one before.</summary>
		public int GetNextRefreshPrice()
		{
			return RefreshCount + 1;
		}
	}

	/// <summary>
	/// The world tour: the tournament being played in a country and the one played last.
	/// </summary>
	public class WorldTourState
	{
		public WTTournamentData CurrentTournament;
		public WTTournamentData LastTournament;
		public TeamInfo OpponentTeam;

		public void CreateTournament(WTParmCountry country)
		{
			CurrentTournament = new WTTournamentData(country);
			LastTournament = CurrentTournament;
		}
	}

	/// <summary>
	/// The world-tour parameters: the countries a tournament can be played in.
	/// </summary>
	public class WorldTourParms
	{
		public List<WTParmCountry> Countries = new List<WTParmCountry>();

		public WTParmCountry GetCountry(int countryId)
		{
			return Countries.Find(c => c.Id == countryId);
		}
	}

	public class WTParmCountry
	{
		public int Id;
		public int WinMoney;
		public int WinXp;
	}

	/// <summary>
	/// A world-tour tournament in one country: its results so far, and the prize of a match
	/// (a win pays in full, a draw half, a loss nothing).
	/// </summary>
	public class WTTournamentData
	{
		public readonly WTParmCountry Country;
		public int Wins;
		public int Draws;
		public int Loses;

		public WTTournamentData(WTParmCountry country)
		{
			Country = country;
		}

		public void Play(int score, int opponentScore, int penaltyScore, int opponentPenaltyScore)
		{
			if (score + penaltyScore > opponentScore + opponentPenaltyScore)
				Wins++;
			else if (score + penaltyScore == opponentScore + opponentPenaltyScore)
				Draws++;
			else
				Loses++;
		}

		public void GetCurrentMatchPrize(eMatchResultType result, out int money, out int xp)
		{
			int share = result == eMatchResultType.E_VICTORY ? 2 : result == eMatchResultType.E_DRAW ? 1 : 0;
			money = Country.WinMoney * share / 2;
			xp = Country.WinXp * share / 2;
		}
	}

	/// <summary>
	/// The championship: the division the club plays in this season.
	/// </summary>
	public class ChampionshipState
	{
		public DivisionData CurrentDivision;
	}

	/// <summary>A team of a championship's division, with its standing.</summary>
	public class ChampionshipParticipant
	{
		public string UIName;
		public int GamesPlayed;
		public int Wins;
		public int Draws;
		public int Loses;
		public int ScoredGoals;
		public int AllowedGoals;
		public int Score;
	}

	/// <summary>A championship match between two of its teams, and the goals each scored.</summary>
	public class ChampionshipPod
	{
		public ChampionshipParticipant Team0;
		public ChampionshipParticipant Team1;
		public int Score0;
		public int Score1;

		public int GetScore(ChampionshipParticipant team)
		{
			return team == Team0 ? Score0 : Score1;
		}
	}

	/// <summary>
	/// A championship division from the server: the next match's time, and the prizes by
	/// division number (lower divisions pay more).
	/// </summary>
	public class DivisionData
	{
		public readonly ChampionshipDivision Data;
		public readonly List<string> Results = new List<string>();

		public DivisionData(ChampionshipDivision data)
		{
			Data = data;
		}

		public bool BoughtMatch
		{
			get { return Data.bought_match; }
		}

		public int NextMatchTimeLeft
		{
			get { return (int)Math.Max(0, Data.next_match_time / 1000 - Globals.Instance.GetSelravexTime()); }
		}

		public int GetNextRefreshPrice()
		{
			return Data.refresh_cnt + 1;
		}

		public void Play(int score, int opponentScore, string opponentName)
		{
			Results.Add(string.Format("{0} {1}:{2}", opponentName, score, opponentScore));
		}

		public void GetCurrentMatchPrize(eMatchResultType result, out int money, out int xp, out int managerXp)
		{
			int share = result == eMatchResultType.E_VICTORY ? 2 : result == eMatchResultType.E_DRAW ? 1 : 0;
			int division = Math.Max(1, Data.current_division_number);
			money = 1000 * share / division;
			xp = 100 * share / division;
			managerXp = 10 * share;
		}
	}
}

namespace Mobile11x11
{
	/// <summary>
	/// The subscriptions the player holds, by pack id, with their end (server milliseconds);
	/// one still running can't be bought again.
	/// </summary>
	public class SubscriptionsState
	{
		private readonly Dictionary<int, long> _ends = new Dictionary<int, long>();

		public void Init(List<Subscription> subscriptions)
		{
			_ends.Clear();
			subscriptions.ForEach(s => _ends[s.id] = s.end_date);
		}

		/// <summary>A bought subscription runs for SubscriptionDays from now.</summary>
		public void AddSubscription(int id)
		{
			_ends[id] = Globals.Instance.GetSelravexTimeMs() + Globals.Instance.Parms.SubscriptionDays * 24L * 3600 * 1000;
		}

		public bool CanBuySubscription(int id)
		{
			long end;
			return !_ends.TryGetValue(id, out end) || end <= Globals.Instance.GetSelravexTimeMs();
		}
	}

	/// <summary>
	/// Which positions a player may learn as a combination: outfield players one of their line,
	/// keepers none.
	/// </summary>
	public class PositionCombinationParms
	{
		public bool CanReceiveCombination(Player player)
		{
			return player.Combination == Positions.NONE && player.Position.GetPrimaryPosition() != Positions.GK;
		}
	}
}
