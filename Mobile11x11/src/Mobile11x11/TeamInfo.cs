using Library11x11;
using Selravex;
using System.Collections.Generic;
using UnityEngine;

namespace Mobile11x11
{
	/// <summary>
	/// A kit: shirt, shorts and socks colours and the shirt pattern.
	/// </summary>
	public class KitInfo
	{
		public Color PrimaryColor = Color.white;
		public Color SecondaryColor = Color.white;
		public Color ThirdColor = Color.white;
		public int Type;

		public void Init(selrizo.Tshirt shirt)
		{
			if (shirt == null)
				return;
			PrimaryColor = SelravexUtils.IntToColor(shirt.primary_color);
			SecondaryColor = SelravexUtils.IntToColor(shirt.secondary_color);
			ThirdColor = SelravexUtils.IntToColor(shirt.ternary_color);
			Type = shirt.type;
		}

		public static KitInfo FromTShirt(selrizo.Tshirt shirt)
		{
			KitInfo kit = new KitInfo();
			kit.Init(shirt);
			return kit;
		}
	}

	/// <summary>
	/// A team: its name, country, kit, players, tactic and set-piece takers. The player's own team
	/// is Globals' State.Team; an opponent is one of these too.
	/// </summary>
	public class TeamInfo
	{
		// Kits whose shirts are closer than this (squared RGB distance) clash on the pitch.
		public const float KIT_CLASH_DISTANCE = 0.1f;

		protected PlayerList _list = new PlayerList();
		protected string _name = string.Empty;
		protected int _countryId;
		protected KitInfo _kit = new KitInfo();
		protected int _vipLevel;
		protected int _managerLevel;

		public eMatchType Type = eMatchType.NONE;
		public bool IsPlayer;
		public int MaxTeamSize;
		public Tactic Tactic = new Tactic();
		public List<Footballer> PenaltyList = new List<Footballer>();
		public List<Footballer> CornerList = new List<Footballer>();
		public List<Footballer> FreeKickList = new List<Footballer>();
		public List<Footballer> CurrentMatchPenaltyList = new List<Footballer>();
		public List<Footballer> CurrentMatchCornerList = new List<Footballer>();
		public List<Footballer> CurrentMatchFreeKickList = new List<Footballer>();
		public int StartMatchTop11;
		public int StartMatchStamina;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string RealName
		{
			get { return _name; }
		}

		public string UIName
		{
			get { return Utils.GetTeamName(Utils.GetNameWithPlayerCheck(_name)); }
		}

		public virtual int CountryID
		{
			get { return _countryId; }
			set { _countryId = value; }
		}

		public KitInfo Kit
		{
			get { return _kit; }
			set { _kit = value; OriginalKit = value; }
		}

		public KitInfo OriginalKit { get; private set; }

		public PlayerList TeamList
		{
			get { return _list; }
			set { _list = value; }
		}

		public int VipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		public int ManagerLevel
		{
			get { return _managerLevel; }
			set { _managerLevel = value; }
		}

		/// <summary>
		/// The team's strength: the mean level, bonuses included, of its eleven best players.
		/// </summary>
		public int GetSkill()
		{
			List<int> levels = _list.ConvertAll(p => p.LevelWhisBonuses);
			levels.Sort((a, b) => b.CompareTo(a));
			return Mean(levels.GetRange(0, Mathf.Min(11, levels.Count)));
		}

		/// <summary>
		/// The mean level, bonuses included, of the players on the field.
		/// </summary>
		public int GetSkillOnField()
		{
			return Mean(OnField().ConvertAll(p => p.LevelWhisBonuses));
		}

		public int GetStamina()
		{
			return Mean(_list.ConvertAll(p => p.Stamina));
		}

		public int GetAverageStaminaOnField()
		{
			return Mean(OnField().ConvertAll(p => p.Stamina));
		}

		/// <summary>
		/// Each refresh of the day costs the next price of the stamina parameters; past the last
		/// one the last price holds.
		/// </summary>
		public int GetNextStaminaRefreshPrice()
		{
			List<int> prices = Globals.Instance.Parms.StaminaRegeneration.Prices;
			int count = Globals.Instance.State.StaminaRefreshCount;
			return prices[Mathf.Min(count, prices.Count - 1)];
		}

		/// <summary>
		/// A guest whose shirt is too close to the player's own team plays in an away kit.
		/// </summary>
		public void UpdateGuestKit()
		{
			KitInfo own = Globals.Instance.State.Team.Kit;
			if (own == null || _kit == null || Utils.GetColorDistance(own.PrimaryColor, _kit.PrimaryColor) >= KIT_CLASH_DISTANCE)
				return;
			KitInfo original = _kit;
			_kit = Utils.SetGuestKit(_kit);
			_kit.ThirdColor = original.ThirdColor;
			OriginalKit = original;
			foreach (Player player in _list)
				player.KitInfo = _kit;
		}

		private List<Player> OnField()
		{
			return _list.FindAll(p => p.CurrentPositionOnField != Positions.NONE);
		}

		private static int Mean(List<int> values)
		{
			if (values.Count == 0)
				return 0;
			int sum = 0;
			values.ForEach(v => sum += v);
			return sum / values.Count;
		}
	}

	/// <summary>
	/// A rival team in a PvP tournament, known by its profile; a fake one is a bot filling the
	/// pair.
	/// </summary>
	public class PvPTeamInfo : TeamInfo
	{
		public long ProfileId;

		/// <summary>
		/// A bot rival mirrors the player's own team: its players at their levels and places,
		/// its country, and the away version of its kit.
		/// </summary>
		public void InitFake()
		{
			TeamInfo own = Globals.Instance.State.Team;
			ProfileId = 0;
			Type = eMatchType.FAKE_PVP_LEAGUE;
			_name = own.RealName;
			_countryId = own.CountryID;
			_managerLevel = own.ManagerLevel;
			_kit = Utils.SetGuestKit(own.Kit);
			_list = new PlayerList();
			foreach (selrizo.Kicker kicker in Utils.GetPvPTeamFromInfo(own, true).main_kickers)
			{
				Player bot = new Player();
				bot.UpdateFromKicker(kicker, true);
				bot.KitInfo = _kit;
				_list.Add(bot);
			}
		}
	}
}
