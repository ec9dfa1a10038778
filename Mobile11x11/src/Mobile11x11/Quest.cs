/*
 * Combines a server quest message with its fixed QuestInfo settings and turns them into
 * localization keys, format arguments, progress and reward values for display. The constructor
 * stores the info, subscribes to language switches and calls ReInit. ReInit copies the message
 * fields and calls UpdateReplacements. UpdateReplacements picks how the description parameters
 * become format arguments according to Id: a tactic name, a league name plus a division mark, or
 * the raw strings. On a language switch, UpdateReplacements runs again so that localized arguments
 * follow the new language. QuestInfo is an immutable record, and several Quest properties read
 * straight from it.
 */
using System;
using UnityEngine;
using selrizo;
using Library11x11;

namespace Mobile11x11
{
    public class Quest
    {
        /// <summary>
        /// Quest ids compared against Id. WIN_WITH_TACTICS, WIN_WITH_TACTICS_PAID and PVP_LEAGUE
        /// get special argument handling in UpdateReplacements. These are static fields, not
        /// constants.
        /// </summary>
        public static int BUILD_OFFICE_LEVEL1 = 13;
        public static int REMIND_SUBSCRIPTION = 29;
        public static int WIN_WITH_TACTICS = 37;
        public static int WIN_WITH_TACTICS_PAID = 47;
        public static int PVP_LEAGUE = 43;
        
		
        private string _name;
        /// <summary>
        /// In the default branch this holds the _descriptionParam string[] itself through array
        /// covariance. Storing a non-string element into it would throw ArrayTypeMismatchException,
        /// and any change is shared with DescriptionParam.
        /// </summary>
        private object[] _nameReplacement;

        private string _description;
        private object[] _descriptionReplacement;

        private QuestType _type;
        /// <summary>
        /// The initial 1 is always overwritten, because the constructor calls ReInit.
        /// </summary>
        private long _totalProgress = 1;
        private long _rewardBoosters;
        private long _rewardMoney;
        private long _rewardUnionPoints;
        private long _rewardExp;
        private string[] _descriptionParam;
        private long _rewardManagerExp;
        private long _currentProgress;
        private bool _complete;
        private int _positionOnList;
        private QuestInfo _info;

        public Quest(selrizo.Quest quest, QuestInfo info)
        {
            // Must be set before ReInit, because UpdateReplacements reads Id from _info and would
            // throw on a null info.
            _info = info;
            // The handler is never removed, so the event keeps this Quest alive, and every
            // ReInit'd instance rebuilds its replacements on each language switch.
            Localization.LanguageSwitched += OnLanguageSwitched;
            ReInit(quest);
        }

        public void ReInit(selrizo.Quest quest)
        {
            // The name and description hold localization keys built from the server quest id; the
            // text is looked up elsewhere.
            _name = string.Format("quest_{0}_title", quest.id);
            _description = string.Format("quest_{0}_desc", quest.id);

            // Copied into a new array before UpdateReplacements reads it. Later changes to the
            // message's list do not reach this quest.
            _descriptionParam = quest.description_param.ToArray();
            UpdateReplacements();

            _type = quest.type;
            _totalProgress = quest.total_progress;
            _currentProgress = quest.current_progress;
            _complete = quest.complete;

            // Each missing reward component counts as 0. For example, a reward with only money set
            // gives _rewardMoney its delta and leaves the other four rewards at 0. The reward
            // object itself must be non-null.
            _rewardBoosters = quest.reward.boosters != null ? quest.reward.boosters.delta : 0;
            _rewardExp = quest.reward.xp != null ? quest.reward.xp.delta : 0;
            _rewardManagerExp = quest.reward.manager_xp != null ? quest.reward.manager_xp.delta : 0;
            _rewardUnionPoints = quest.reward.union_points != null ? quest.reward.union_points.delta : 0;
            _rewardMoney = quest.reward.money != null ? quest.reward.money.delta : 0;
        }

        /// <summary>
        /// Only the default branch sets _nameReplacement directly. When the league param is short
        /// or the league is not found, the previous replacement stays in place.
        /// </summary>
        private void UpdateReplacements()
        {
            var questId = Id;
            if (questId == WIN_WITH_TACTICS || 
            questId == WIN_WITH_TACTICS_PAID)
            {
                // Throws if the parameter array is empty or the value is not numeric.
                SetTacticsReplacement(_descriptionParam[0]);
            }
            
            //leaugue; division
            else if (questId == PVP_LEAGUE)
            {
                if (_descriptionParam.Length >=2)
                    SetPvPLeagueReplacement(_descriptionParam[0], _descriptionParam[1]);
                else
                    Debug.LogWarning("Quest:UpdateReplacements warning - PVP_LEAGUE quest description should have 2 parameters");
            }
            //other
            else
                _nameReplacement = _descriptionParam;

            // The description shares the same array instance as the name.
            _descriptionReplacement = _nameReplacement;
        }

        private void SetTacticsReplacement(string param)
        {
            // Parsing happens here, before the lookup. For example, "650" falls in the AttackStyle
            // range, and the name stays empty unless 650 matches one of the listed cases.
            var tacticName = GetTacticName(long.Parse(param));
            _nameReplacement = new object[] { tacticName };
            // A separate array is built here, but UpdateReplacements then overwrites
            // _descriptionReplacement with _nameReplacement. Both properties therefore end up as
            // the same instance.
            _descriptionReplacement = new object[] { tacticName };
        }

        public static string GetTacticName(long paramLong)
        {
            // Ranges pick the enum: up to 500 is GeneralTactic, 501 to 800 is AttackStyle, and
            // above that is TacklingStyle. A value that matches no case leaves the name empty.
            var tacticName = string.Empty;
            // Zero and negative values also land in this first range.
            if (paramLong <= 500)
            {
                var tactic = (GeneralTactic)(int)paramLong;
                switch (tactic)
                {
                    case GeneralTactic.E_AllInAttack:   tacticName = (string)Localization.Get("tactic_all_in_attack");   break;
                    case GeneralTactic.E_Attack:        tacticName = (string)Localization.Get("tactic_attack");          break;
                    case GeneralTactic.E_Normal:        tacticName = (string)Localization.Get("tactic_normal");          break;
                    case GeneralTactic.E_Defence:       tacticName = (string)Localization.Get("tactic_defence");         break;
                    case GeneralTactic.E_AllInDefence:  tacticName = (string)Localization.Get("tactic_all_in_defence");  break;
                }
            }
            else if (paramLong <= 800)
            {
                var style = (AttackStyle)(int)paramLong;
                switch (style)
                {
                    case AttackStyle.E_BallControl:     tacticName = (string)Localization.Get("tactic_ball_control");   break;
                    case AttackStyle.E_Balance:         tacticName = (string)Localization.Get("tactic_balance");         break;
                    case AttackStyle.E_Direct:            tacticName = (string)Localization.Get("tactic_fast_attacks");      break;
                }
            }
            else
            {
                var style = (TacklingStyle)(int)paramLong;
                switch (style)
                {
                    case TacklingStyle.E_Pressing:      tacticName = (string)Localization.Get("tactic_pressing");       break;
                    // Shares its localization key with the AttackStyle balance case, so both show
                    // the same text.
                    case TacklingStyle.E_Balance:       tacticName = (string)Localization.Get("tactic_balance");         break;
                    case TacklingStyle.E_Careful:       tacticName = (string)Localization.Get("tactic_careful_tackling");   break;
                }
            }

            return tacticName;
        }

        private void SetPvPLeagueReplacement(string leagueString, string divisionString)
        {
            // Parsed as int, so a value outside the int range throws even though it is stored as
            // long.
            long pvpLeagueId = int.Parse(leagueString);
            long pvpDivision = int.Parse(divisionString);

            // Takes the first stage whose LeagueNumber matches. The global league parameters must
            // already be loaded, or Globals.Instance or its chain throws.
            LeagueParamsInfo.LeagueParam leagueParam = Globals.Instance.Parms.LeaguesInfo.Stages.Find(p => p.LeagueNumber == pvpLeagueId);
            if (leagueParam != null)
            {
                // The league name is localized at call time, which is why a language switch has to
                // rebuild this array.
                var leagueAlias = (string)Localization.Get(leagueParam.NameAlias);
                // The division is written as a run of 'I' characters: 3 becomes "III". A negative
                // value throws.
                var leagueDivision = new string('I', (int)pvpDivision);

                _nameReplacement = new object[] { leagueAlias, leagueDivision };
                _descriptionReplacement = _nameReplacement;
            }
        }

        private void OnLanguageSwitched()
        {
            // Rebuilds the tactic and league arguments in the new language. For other quests it
            // only reassigns the same parameter strings.
            UpdateReplacements();
        }

        /// <summary>
        /// These forward to the shared QuestInfo, so every Quest built with the same info reports
        /// the same values.
        /// </summary>
        public bool HasCounter { get { return _info.HasCounter;} }
        public bool IsPaid { get { return _info.IsPaid; } }
        public int Priority { get { return _info.Priority; } }
        public bool HasTimer { get { return _info.HasTimer; } }

        /// <summary>
        /// Quests without a counter report 0 or 1 according to completion.
        /// </summary>
        public long CurrentProgress
        {
            get
            {
                if (HasCounter)
                {
                    return _currentProgress;
                }
                return Completed ? 1 : 0;
            }
        }

        public string[] DescriptionParam { get { return _descriptionParam; } }

        public long TotalProgress { get { return _totalProgress; } }

        public int ProgressToShow { get { return _info.ProgressToShow; } }

        public bool Completed { get { return _complete; } }

        public long RewardBoosters { get { return _rewardBoosters; } }

        public long RewardMoney { get { return _rewardMoney; } }

        public long RewardUnionPoints { get { return _rewardUnionPoints; } }

        public long RewardExperience { get { return _rewardExp; } }

        public long RewardManagerExperience { get { return _rewardManagerExp; } }

        /// <summary>
        /// Taken from QuestInfo, while the name and description keys use the id from the server
        /// message. This value is the one UpdateReplacements compares against the special quest
        /// ids.
        /// </summary>
        public int Id { get { return _info.Id; } }

        public string Name { get { return _name; } }
        /// <summary>
        /// Returns the internal array, not a copy, so a caller that edits it changes what this
        /// quest displays.
        /// </summary>
        public object[] NameReplacement { get { return _nameReplacement; }}

        public string Description { get { return _description; } }
        public object[] DescriptionReplacement { get { return _descriptionReplacement; } }

        public string TargetType { get { return _info.Target; } }

        public string Icon { get { return _info.Icon; } }

        public string GoogleId
        {
            get
            {
                return _info.GoogleId;
            }
        }

        public QuestType Type { get { return _type; } }
    }

    /// <summary>
    /// Holds fixed per-quest settings in readonly fields that are set once by the constructor.
    /// Quest reads them through its forwarding properties and keeps only progress, rewards and text
    /// arguments itself.
    /// </summary>
    public class QuestInfo
    {
        public readonly int Id;
        public readonly string Name;
        public readonly string Target;
        public readonly string Icon;
        public readonly bool HasCounter;
        public readonly bool IsPaid;
        public readonly int Priority;
        public readonly bool HasTimer;
        public readonly string GoogleId;
        public readonly int ProgressToShow;

        public QuestInfo(int id, string name, string target, string icon, bool hasCounter, bool isPaid, int priority, bool hasTimer, string googleId, int progressToShow)
        {
            Id = id;
            Name = name;
            Target = target;
            Icon = icon;
            HasCounter = hasCounter;
            IsPaid = isPaid;
            Priority = priority;
            HasTimer = hasTimer;
            GoogleId = googleId;
            ProgressToShow = progressToShow;
        }
    }
}
