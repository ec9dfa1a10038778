/*
 * Holds tournament configuration and checks it against the player's current state. A section
 * parameter turns the local time of day into a position within a repeating cycle, and the open
 * state and countdowns come from that position. Each tournament item combines level and VIP
 * requirements, a win count and stage prizes; its visibility and requirement checks read the
 * manager level, VIP rank and current tournament from Globals. The parameter container holds every
 * item, finds one by id or a section by type, and returns the visible items ordered by minimum
 * manager level.
 */
using System.Collections.Generic;
using UnityEngine;
using Selravex.Utils;

namespace Mobile11x11
{
    public class PvPTournamentSectionParam
    {
        public ePvPTournSection SectionType;
        public int StartDelayFromZero;
        public int FillingTime;
        public int PeriodBetweenTournaments;

        public bool LastOpenState;

        /// <summary>
        /// Seconds into the current tournament cycle, counted from StartDelayFromZero after local
        /// midnight. With delay 3600, period 7200 and time 05:00, val is 14400 and the result is 0.
        /// Before the delay has passed, val is negative and the result wraps into the previous
        /// cycle, so it stays between 0 and the period. PeriodBetweenTournaments must not be 0.
        /// </summary>
        public int GetFullTime()
        {
            var val = (int)GlobalTimer.Instance.Now.TimeOfDay.TotalSeconds - StartDelayFromZero;
            return ((val % PeriodBetweenTournaments) + PeriodBetweenTournaments) % PeriodBetweenTournaments;
        }

        /// <summary>
        /// Seconds left in the filling window of the current cycle, and negative once it has
        /// passed: with FillingTime 600 and cycle position 200 it returns 400, and at position 900
        /// it returns -300.
        /// </summary>
        public int GetOpenTime()
        {
            return FillingTime - GetFullTime();
        }

        /// <summary>
        /// Seconds until the next cycle begins: with period 7200 and position 200 it returns 7000.
        /// GetFullTime stays below the period, so this value is never 0.
        /// </summary>
        public int GetCloseTime()
        {
            return PeriodBetweenTournaments - GetFullTime();
        }

        /// <summary>
        /// The comparison includes equality, so when the position equals FillingTime the section
        /// still counts as open while GetOpenTime returns 0.
        /// </summary>
        public bool IsItOpen()
        {
            return GetFullTime() <= FillingTime;
        }

        /// <summary>
        /// Start of the current cycle in seconds after StartDelayFromZero, found by truncating to a
        /// multiple of the period: with val 9000 and period 7200 it returns 7200.
        /// </summary>
        public int GetLastOpenTime()
        {
            var val = (int)GlobalTimer.Instance.Now.TimeOfDay.TotalSeconds - StartDelayFromZero;
            return (val / PeriodBetweenTournaments) * PeriodBetweenTournaments;
        }
    }

    public class PvPTournamentParamToursItem
    {
        public string Name;
        public ePvPTournamentStageType StageType;
        public int StageCount;
        public int TourNum = 1;
        public List<int> StagePrizes = new List<int>();
        public int DelaySec;
        public int ForceIntoBuilderTimeSec;
    }

    public class PvPTournRequirements
    {
        public int ManagerLevelMin;
        public int ManagerLevelMax;
        public int VipLevel;
        public int ManagerLevelStrictMax;

        /// <summary>
        /// Ids of other tournaments that a win in this one unlocks; IsUnlockByOtherTure checks
        /// these lists once the owning tournament's WinCount is above 0.
        /// </summary>
        public List<int> UnlockId = new List<int>();

        public PvPTournRequirements()
        {
        }

        /// <summary>
        /// With the default maxLvL of 0, CheckRequirements flags every manager level above 0 as too
        /// high once WinCount is above 0. The default strict maximum is 999.
        /// </summary>
        public PvPTournRequirements(int minLvL, int maxLvL = 0, int VipLvL = 0, int lvlStrictMax = 999)
        {
            ManagerLevelMin = minLvL;
            ManagerLevelMax = maxLvL;
            ManagerLevelStrictMax = lvlStrictMax;
            VipLevel = VipLvL;
        }
    }

    public class PvPTournamentParamItem
    {
        public int id;
        public ePvPTournSection Section;
        public string NameAlias;
        public string Icon;
        public int EntryPrice;
        public int MaxCountParticipants;

        public PvPTournRequirements Requirements;
        public int BoosterPrize;
        public int CooldownMinutes;
        public int WinCount;

        public PvPTournamentParamToursItem ToursParams;

        public PvPTournamentParamItem()
        {
            ToursParams = new PvPTournamentParamToursItem();
        }

        public bool IsTournamentVisible()
        {
            return EnoughManagerLvlOrUnlock() && NotTooHighOrNotWins() && EnoughVipRankOrCurrentTournament();
        }

        /// <summary>
        /// Each failed rule ORs its own flag into the result, so several problems can be reported
        /// at once, and E_NONE means every rule passed. Example: level 5 with minimum 7 and no
        /// unlock gives E_NOT_ENOUGH_MANAGER_LEVEL. Requirements must be set, or this throws.
        /// </summary>
        public eShopProblems CheckRequirements()
        {
            var result = eShopProblems.E_NONE;

            if (Requirements.ManagerLevelMin > Globals.Instance.State.ManagerLevel && !IsUnlockByOtherTure())
                result |= eShopProblems.E_NOT_ENOUGH_MANAGER_LEVEL;
            // Going above ManagerLevelMax only counts once this tournament has been won; going
            // above ManagerLevelStrictMax always counts.
            if ((Globals.Instance.State.ManagerLevel > Requirements.ManagerLevelMax && WinCount > 0) || Globals.Instance.State.ManagerLevel > Requirements.ManagerLevelStrictMax)
                result |= eShopProblems.E_TO_HIGH_MANAGER_LEVEL;
            if (Globals.Instance.State.VipRank.Level < Requirements.VipLevel)
                result |= eShopProblems.E_NOT_ENOUGH_VIP_LEVEL;

            return result;
        }

        /// <summary>
        /// Scans every configured tournament and returns true if any of them has WinCount above 0
        /// and lists this id in its UnlockId.
        /// </summary>
        bool IsUnlockByOtherTure()
        {
            foreach (var item in Globals.Instance.Parms.PvPTournamentParams.PvpTourItems)
            {
                if(item.WinCount > 0 && item.Requirements.UnlockId.Contains(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prizes are stored in reverse stage order: with 4 prizes and a stage whose number is 0,
        /// stageId is 3 and the last prize is returned. A finished tournament gets the sum from
        /// GetFullRewardBeforeStage instead.
        /// </summary>
        public int GetRewardByStage(eTourStage stage)
        {
            if (stage == eTourStage.E_FINISHED)
                return GetFullRewardBeforeStage(stage);

            var stageId = ToursParams.StagePrizes.Count - stage.GetStageToInt() - 1;
            if (stageId < 0 || stageId >= ToursParams.StagePrizes.Count)
            {
                Debug.LogError("GetRewardByStage: out of range");
                return -1;
            }

            return ToursParams.StagePrizes[stageId];
        }

        /// <summary>
        /// Sums the prizes at indexes below stageId. Prizes [10, 20, 30] with stage number 1 give
        /// stageId 1 and a result of 10. The bound check lets stageId equal Count, and then every
        /// prize is summed.
        /// </summary>
        public int GetFullRewardBeforeStage(eTourStage stage)
        {
            var stageId = ToursParams.StagePrizes.Count - stage.GetStageToInt() - 1;
            if (stageId < 0 || stageId > ToursParams.StagePrizes.Count)
            {
                Debug.LogError("GetFullRewardBeforeStage: out of range");
                return -1;
            }

            var result = 0;
            for (int i = 0; i < stageId; ++i)
                result += ToursParams.StagePrizes[i];

            return result;
        }

        /// <summary>
        /// True only when the level is above the strict maximum and this tournament has no wins.
        /// </summary>
        public bool HideCup()
        {
            return Globals.Instance.State.ManagerLevel > Requirements.ManagerLevelStrictMax && !(WinCount > 0);
        }
        bool EnoughManagerLvlOrUnlock()
        {
            // The lower bound sits two levels below ManagerLevelMin, so a tournament is listed up
            // to two levels before CheckRequirements accepts it. The unlock path ignores the
            // minimum but still keeps to the strict maximum.
            return Globals.Instance.State.ManagerLevel <= Requirements.ManagerLevelStrictMax && Globals.Instance.State.ManagerLevel >= Requirements.ManagerLevelMin - 2 ||
                IsUnlockByOtherTure() && Requirements.ManagerLevelStrictMax >= Globals.Instance.State.ManagerLevel;
        }

        bool NotTooHighOrNotWins()
        {
            // Passes when the level is at or below ManagerLevelMax, or when WinCount is 0 or less.
            return Globals.Instance.State.ManagerLevel <= Requirements.ManagerLevelMax ||
                Globals.Instance.State.ManagerLevel > Requirements.ManagerLevelMax && !(WinCount > 0);
        }

        bool EnoughVipRankOrCurrentTournament()
        {
            // The VIP requirement is waived for the tournament the player is currently in, so it
            // stays visible.
            return Globals.Instance.State.VipRank.Level >= Requirements.VipLevel || Globals.Instance.State.PvPTournamentManager.CurrentTournamentsID == id;
        }
    }

    public class PvPTournamentParameters
    {
        public List<PvPTournamentParamItem> PvpTourItems;
        public Dictionary<ePvPTournSection, PvPTournamentSectionParam> PvPSectionParam;
        public int LeavePenaltyTime;

        public PvPTournamentParameters()
        {
            PvpTourItems = new List<PvPTournamentParamItem>();
            PvPSectionParam = new Dictionary<ePvPTournSection, PvPTournamentSectionParam>();
        }

        /// <summary>
        /// Returns the first item whose id matches, or null when none does.
        /// </summary>
        public PvPTournamentParamItem GetItemByID(int id)
        {
            return PvpTourItems.Find((a) => { return a.id == id; });
        }

        /// <summary>
        /// Logs an error and returns null for an undefined section, so callers must handle null.
        /// </summary>
        public PvPTournamentSectionParam GetSectionParams(ePvPTournSection sectionType)
        {
            if (PvPSectionParam.ContainsKey(sectionType))
            {
                return PvPSectionParam[sectionType];
            }
            Debug.LogError("Tour Section not defined!");
            return null;
        }

        /// <summary>
        /// Keeps the items that pass IsTournamentVisible and sorts them by ManagerLevelMin, lowest
        /// first. List.Sort is not stable, so items with the same minimum may come back in any
        /// order.
        /// </summary>
        public List<PvPTournamentParamItem> GetAvailableTours()
        {
            var tours = new List<PvPTournamentParamItem>();
            foreach (var tour in PvpTourItems)
            {
                if (tour.IsTournamentVisible())
                    tours.Add(tour);
            }

            tours.Sort(delegate (PvPTournamentParamItem a, PvPTournamentParamItem b)
            {
                if (a.Requirements.ManagerLevelMin > b.Requirements.ManagerLevelMin)
                    return 1;
                if (a.Requirements.ManagerLevelMin < b.Requirements.ManagerLevelMin)
                    return -1;
                return 0;
            });

            return tours;
        }
    }

}
