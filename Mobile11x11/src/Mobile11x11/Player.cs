using Library11x11;
using selrizo;
using System.Collections.Generic;
using Perk = Library11x11.Perk;
using Skill = Library11x11.Skill;

namespace Mobile11x11
{
	/// <summary>
	/// A footballer of a team as the client keeps it, filled from the server's Kicker.
	/// Times (InjuryEndTime, the training and master-class ends) are Unix seconds.
	/// </summary>
	public class Player : Footballer
	{
		private readonly Dictionary<Skill, int> _skills = new Dictionary<Skill, int>();
		private readonly Dictionary<Skill, int> _extraSkills = new Dictionary<Skill, int>();

		public int PlayerId;
		public int CountryID;
		public string FirstNameRus = string.Empty;
		public string LastNameRus = string.Empty;
		public string FirstNameEng = string.Empty;
		public string LastNameEng = string.Empty;
		public Positions Position;
		public Positions CurrentPositionOnField;
		public Positions Combination;
		public selrizo.Position DefaultPosition;
		public selrizo.Position SavedPosition;
		public int Level;
		public int Stamina;
		public int Talent;
		public int SkillPoints;
		public InjuryType Injury = InjuryType.NONE;
		public int InjuryEndTime;
		public int Disqualification;
		public int RedCards;
		public int SubstOut;
		public long SellPrice;
		public int RarityId;
		public long TrainingEndTime;
		public long MasterClassEndTime;
		public bool SetUpForMatch;
		public KitInfo KitInfo;
		public List<Pair<Perk, int>> Perks = new List<Pair<Perk, int>>();

		public Player()
		{
		}

		/// <summary>A copy to edit; its skills and perks are its own.</summary>
		public Player(Player other)
		{
			foreach (System.Reflection.FieldInfo field in typeof(Player).GetFields())
				field.SetValue(this, field.GetValue(other));
			Number = other.Number;
			Perks = new List<Pair<Perk, int>>(other.Perks);
			CopySkills(other);
			foreach (var pair in other._extraSkills)
				_extraSkills[pair.Key] = pair.Value;
		}

		public string FirstName
		{
			get { return Localization.Language == Language.RUSSIAN ? FirstNameRus : FirstNameEng; }
		}

		public string LastName
		{
			get { return Localization.Language == Language.RUSSIAN ? LastNameRus : LastNameEng; }
		}

		public bool HasInjury
		{
			get { return Injury != InjuryType.NONE; }
		}

		public int InjuryTimeLeft
		{
			get { return TimeLeft(InjuryEndTime); }
		}

		public int ProcessTime
		{
			get { return TimeLeft(TrainingEndTime); }
		}

		public ePlayerProcessType Process
		{
			get { return ProcessTime > 0 ? ePlayerProcessType.E_TRAINING : ePlayerProcessType.E_READY; }
		}

		public float MasterClassTrainTime
		{
			get { return TimeLeft(MasterClassEndTime); }
		}

		public bool MasterClassTrainActive
		{
			get { return MasterClassTrainTime > 0f; }
		}

		public int FinishProcessCost
		{
			get { return Globals.Instance.GetPlayerBoostCost(ProcessTime); }
		}

		public int FinishHealingCost
		{
			get { return Globals.Instance.GetPlayerBoostCost(InjuryTimeLeft); }
		}

		public int FinishMasterClassTrainCost
		{
			get { return Globals.Instance.GetPlayerBoostCost((int)MasterClassTrainTime); }
		}

		public int SummaryPerksLevel
		{
			get
			{
				int sum = 0;
				Perks.ForEach(p => sum += p.Second);
				return sum;
			}
		}

		// Each perk level and each rarity step above regular adds one level in a match.
		public int AdditionalLevelForPerk
		{
			get { return SummaryPerksLevel; }
		}

		public int AdditionalLevelForRarity
		{
			get { return RarityId; }
		}

		public int LevelWhisBonuses
		{
			get { return Level + AdditionalLevelForPerk + AdditionalLevelForRarity; }
		}

		public int getSkill(Skill skill)
		{
			int value;
			return _skills.TryGetValue(skill, out value) ? value : 0;
		}

		public void setSkill(Skill skill, int value)
		{
			_skills[skill] = value;
		}

		public int GetExtraSkill(Skill skill)
		{
			int value;
			return _extraSkills.TryGetValue(skill, out value) ? value : 0;
		}

		public void CopySkills(Player player)
		{
			_skills.Clear();
			foreach (var pair in player._skills)
				_skills[pair.Key] = pair.Value;
			SkillPoints = player.SkillPoints;
		}

		/// <summary>
		/// The power on a position is the mean of the skills the place uses, extra skills
		/// included; off the player's own position or combination it counts half.
		/// </summary>
		public int getPowerOnPosition(Positions pos)
		{
			bool keeper = pos.GetPrimaryPosition() == Positions.GK;
			Skill[] skills = keeper
				? new[] { Skill.ONE_ON_ONE, Skill.REACTION, Skill.TECHNICAL, Skill.POSITIONING, Skill.ATHLETICISM }
				: new[] { Skill.TACKLING, Skill.PASSING, Skill.SHOOTING, Skill.MOVING, Skill.ATHLETICISM };
			int sum = 0;
			foreach (Skill skill in skills)
				sum += getSkill(skill) + GetExtraSkill(skill);
			int power = sum / skills.Length;
			return PlaysOn(pos) ? power : power / 2;
		}

		public bool PlaysOn(Positions pos)
		{
			Positions primary = pos.GetPrimaryPosition();
			return Position.GetPrimaryPosition() == primary || (Combination != Positions.NONE && Combination.GetPrimaryPosition() == primary);
		}

		/// <summary>
		/// A playable injury still lets a player take the field; a worse one, a red card, a
		/// disqualification or being substituted out does not.
		/// </summary>
		public bool CanBeOnField()
		{
			return Injury <= InjuryType.PLAYABLE && RedCards == 0 && Disqualification == 0 && SubstOut == 0;
		}

		public void UpdateFromKicker(Kicker kicker, bool opponentKicker)
		{
			PlayerId = kicker.id;
			Number = kicker.number;
			CountryID = kicker.country_id;
			FirstNameRus = kicker.first_name_ru;
			LastNameRus = kicker.last_name_ru;
			FirstNameEng = kicker.first_name_en;
			LastNameEng = kicker.last_name_en;
			Position = (Positions)kicker.position;
			CurrentPositionOnField = (Positions)kicker.current_position;
			Combination = (Positions)kicker.combination;
			DefaultPosition = kicker.default_position;
			SavedPosition = kicker.saved_position;
			Level = kicker.level;
			Stamina = (int)kicker.stamina;
			Talent = kicker.talent;
			SkillPoints = kicker.skill_points;
			Injury = kicker.injury;
			InjuryEndTime = (int)(kicker.injury_update_time / 1000);
			Disqualification = kicker.disqual;
			RedCards = kicker.reds;
			SellPrice = kicker.price;
			RarityId = kicker.rarity;
			ReadSkills(_skills, kicker.skill);
			ReadSkills(_extraSkills, kicker.extra_skill);
			Perks.Clear();
			foreach (var perk in kicker.perks)
				Perks.Add(new Pair<Perk, int>(Utils.GetGeneratorPerkType(perk.type), perk.level));
			// A rival's players are shown as they are: their training and master classes are not ours to track.
			if (!opponentKicker)
			{
				TrainingEndTime = kicker.training_end_date / 1000;
				MasterClassEndTime = kicker.master_class != null ? kicker.master_class.masterClassEndDate / 1000 : 0;
			}
		}

		private static void ReadSkills(Dictionary<Skill, int> skills, selrizo.Skill from)
		{
			skills.Clear();
			if (from == null)
				return;
			skills[Skill.TACKLING] = from.tackling;
			skills[Skill.PASSING] = from.passing;
			skills[Skill.SHOOTING] = from.shooting;
			skills[Skill.MOVING] = from.dribbling;
			skills[Skill.ONE_ON_ONE] = from.one_on_one;
			skills[Skill.REACTION] = from.reaction;
			skills[Skill.TECHNICAL] = from.gk_technical;
			skills[Skill.POSITIONING] = from.positioning;
			skills[Skill.ATHLETICISM] = from.athleticism;
		}

		private static int TimeLeft(long endTime)
		{
			long left = endTime - Globals.Instance.GetSelravexTime();
			return left > 0 ? (int)left : 0;
		}
	}

	/// <summary>
	/// A player offered on the transfer market, with its price in the currency it is sold for.
	/// </summary>
	public class TransferSlot : Player
	{
		public int Id;
		public long Price;
		public ResourceType PriceType;
	}
}
