using Library11x11;
using Selravex;
using Selravex.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mobile11x11
{
	/// <summary>
	/// The game's state (the player's club as the server last told it), its parameters, and the
	/// rule checks the screens ask before they send a request.
	/// </summary>
	public class Globals : Singleton<Globals>
	{
		public GlobalState State = new GlobalState();
		public GlobalParms Parms = new GlobalParms();
		public GameTimeInfo TimeInfo = new GameTimeInfo();
		public PaymentManager PaymentManager = new PaymentManager();
		public SelravexRandom NkRandom = new SelravexRandom();
		public bool IsDebug;

		public Globals()
		{
			PaymentManager.Init();
		}

		/// <summary>The server's clock minus this device's, in milliseconds.</summary>
		public long ServerTimeDiffMs;

		public long GetSelravexTimeMs()
		{
			return GlobalTimer.Instance.UnixTimeMs + ServerTimeDiffMs;
		}

		public long GetSelravexTime()
		{
			return GetSelravexTimeMs() / 1000;
		}

		// Boosters finish work in progress: one booster for each started period of
		// BoostSeconds, and at least one while anything is left.
		public int GetPlayerBoostCost(int seconds)
		{
			return BoostCost(seconds, Parms.PlayerBoostSeconds);
		}

		public int GetBuildingBoostCost(float seconds)
		{
			return BoostCost(seconds, Parms.BuildingBoostSeconds);
		}

		private static int BoostCost(float seconds, int period)
		{
			return seconds <= 0 ? 0 : Mathf.CeilToInt(seconds / period);
		}

		/// <summary>
		/// Training a player to the next level costs XP: the base price times the level, raised
		/// by a tenth for each talent step.
		/// </summary>
		public long GetTrainCost(int level, int talent)
		{
			return Utils.RoundDownToFirstDigits(Parms.TrainBaseCost * level * (1f + talent * Parms.TrainTalentStep), 3);
		}

		/// <summary>A player can't be trained above the manager's level.</summary>
		public int GetManagerlevelToTrain(Player player)
		{
			return player.Level + 1;
		}

		public bool CkTrainAvailability(Player player, out eShopProblems problems)
		{
			problems = eShopProblems.E_NONE;
			// Each coach trains one player at a time.
			if (State.Team.TeamList.FindAll(p => p.Process == ePlayerProcessType.E_TRAINING).Count >= State.Staff.Coaches.Level)
				problems |= eShopProblems.E_NOT_ENOUGH_COACH;
			if (State.ManagerLevel < GetManagerlevelToTrain(player))
				problems |= eShopProblems.E_NOT_ENOUGH_MANAGER_LEVEL;
			if (State.Resources.GetResourceCount(eCurrency.E_XP) < GetTrainCost(player.Level, player.Talent))
				problems |= eShopProblems.E_NOT_ENOUGH_RESOURCES_XP;
			return problems == eShopProblems.E_NONE;
		}

		public bool CkTrainAvailabilityByBoost(Player player, out eShopProblems problems)
		{
			return CkBoosters(player.FinishProcessCost, out problems);
		}

		public bool CkMasterClassSkipAvailability(Player player, out eShopProblems problems)
		{
			return CkBoosters(player.FinishMasterClassTrainCost, out problems);
		}

		public bool CkPlayerHealAvailabilityByCost(Player player, out eShopProblems problems, out int cost)
		{
			cost = player.FinishHealingCost;
			return CkBoosters(cost, out problems);
		}

		/// <summary>A light injury needs a doctor, a heavy one a surgeon.</summary>
		public void CkPlayerHealAvailabilityBySpec(Player player, out eShopProblems problems)
		{
			problems = eShopProblems.E_NONE;
			if (player.Injury == selrizo.InjuryType.HEAVY && State.Staff.Surgeons.Level == 0)
				problems = eShopProblems.E_NOT_ENOUGH_SURGEON;
			else if (player.HasInjury && State.Staff.Doctors.Level == 0)
				problems = eShopProblems.E_NOT_ENOUGH_DOCTOR;
		}

		public bool CkRegenerateByBoost(int cost, out eShopProblems problems)
		{
			return CkBoosters(cost, out problems);
		}

		public bool CkUpdateTransferByBoost(int cost, out eShopProblems problems)
		{
			return CkBoosters(cost, out problems);
		}

		/// <summary>
		/// Buying needs a free place in the squad and the price in the slot's currency.
		/// </summary>
		public bool CkTransferPlayer(TransferSlot player, out eShopProblems problems)
		{
			problems = eShopProblems.E_NONE;
			if (State.Team.TeamList.Count >= State.Team.MaxTeamSize)
				problems |= eShopProblems.E_NOT_ENOUGH_SPACE_FOR_PLAYER;
			switch (player.PriceType)
			{
				case selrizo.ResourceType.MONEY: problems |= Short(eCurrency.E_MONEY, player.Price, eShopProblems.E_NOT_ENOUGH_RESOURCES_MONEY); break;
				case selrizo.ResourceType.XP: problems |= Short(eCurrency.E_XP, player.Price, eShopProblems.E_NOT_ENOUGH_RESOURCES_XP); break;
				case selrizo.ResourceType.UNION_POINTS: problems |= Short(eCurrency.E_UNION_POINTS, player.Price, eShopProblems.E_NOT_ENOUGH_RESOURCES_UNION_POINTS); break;
				default: problems |= Short(eCurrency.E_BOOST, player.Price, eShopProblems.E_NOT_ENOUGH_BOOSTERS); break;
			}
			return problems == eShopProblems.E_NONE;
		}

		private eShopProblems Short(eCurrency currency, long price, eShopProblems problem)
		{
			return State.Resources.GetResourceCount(currency) < price ? problem : eShopProblems.E_NONE;
		}

		private bool CkBoosters(int cost, out eShopProblems problems)
		{
			problems = State.Resources.GetResourceCount(eCurrency.E_BOOST) < cost ? eShopProblems.E_NOT_ENOUGH_BOOSTERS : eShopProblems.E_NONE;
			return problems == eShopProblems.E_NONE;
		}

		/// <summary>Pays the boosters and brings every player's stamina back to full.</summary>
		public void RegenerateStamina(PlayerList players, int cost)
		{
			State.Resources.SubResourceCount(eCurrency.E_BOOST, cost);
			players.ForEach(p => p.Stamina = 100);
			State.StaminaRefreshCount++;
		}

		public List<Building> FindBuildingsWithType(eBuildingType type)
		{
			return State.Buildings.FindAll(b => b.Type == type);
		}

		/// <summary>The highest level among the buildings of the type; 0 without one.</summary>
		public int GetBuildingLevel(eBuildingType type)
		{
			int level = 0;
			foreach (Building building in FindBuildingsWithType(type))
				level = Math.Max(level, building.Level);
			return level;
		}

		public void FinishBuildingProcess(Building building, int cost)
		{
			State.Resources.SubResourceCount(eCurrency.E_BOOST, cost);
			building.Data.build_finish_time = GetSelravexTimeMs();
		}

		public void FinishPartBuildingProcess(StadiumUpgradeParm parm, int cost)
		{
			State.Resources.SubResourceCount(eCurrency.E_BOOST, cost);
			State.StadiumUpgrades.GetByType(parm.Type).FinishTime = GetSelravexTime();
		}

		/// <summary>The first requirement not met yet, or null when all are.</summary>
		public Dependency GetFirstProblemDependency(List<Dependency> dependencies)
		{
			return dependencies.Find(d => !d.IsMet());
		}

		public ManagerLevelParm GetManagerLevelParm(int level)
		{
			return Parms.ManagerProgress.GetManagerLevelParm(level);
		}

		public bool IsTransferAvailable()
		{
			return GetFirstProblemDependency(Parms.TransferDependencies) == null;
		}

		public bool IsMasterClassAvailable()
		{
			return GetFirstProblemDependency(Parms.MasterClassParms.Dependencies) == null;
		}

		public bool IsPvPLeagueAvailable()
		{
			return State.ManagerLevel >= Parms.ManagerProgress.PVPLevel;
		}

		public bool IsChampionshipAvailable()
		{
			return State.ManagerLevel >= Parms.ManagerProgress.ChampionshipLevel;
		}

		public bool IsPVPTournamentAvailable()
		{
			return State.ManagerLevel >= Parms.ManagerProgress.PVPTournamentLevel;
		}

		public bool IsJoinAllianceAvailable()
		{
			return GetBuildingLevel(eBuildingType.GUILD_HOUSE) > 0;
		}

		public bool IsSpecialistsAvailable()
		{
			return GetBuildingLevel(eBuildingType.OFFICE) > 0;
		}

		/// <summary>
		/// The strongest of the players who play the position (as their own or their
		/// combination); a keeper's place takes keepers only. Null when none does.
		/// </summary>
		public Player BestForPosition(Positions pos, List<Player> players)
		{
			return Strongest(pos, players.FindAll(p => p.PlaysOn(pos)));
		}

		/// <summary>
		/// For a place nobody plays: the strongest there of the rest, keepers staying in goal
		/// and outfield players out of it.
		/// </summary>
		public Player WorseForPosition(Positions pos, List<Player> players)
		{
			bool keeperPlace = pos.GetPrimaryPosition() == Positions.GK;
			return Strongest(pos, players.FindAll(p => (p.Position.GetPrimaryPosition() == Positions.GK) == keeperPlace));
		}

		private static Player Strongest(Positions pos, List<Player> players)
		{
			Player best = null;
			foreach (Player player in players)
			{
				if (best == null || player.getPowerOnPosition(pos) > best.getPowerOnPosition(pos))
					best = player;
			}
			return best;
		}

		/// <summary>The rival plays in its away kit when its shirt clashes with ours.</summary>
		public void CheckForGuestForm()
		{
			if (State.CurrentMatch.Opponent != null)
				State.CurrentMatch.Opponent.UpdateGuestKit();
		}
	}
}
