using Selravex.Yaml;
using System;
using System.Collections.Generic;

namespace Mobile11x11
{
	/// <summary>
	/// A requirement read from the parameters: a building at a level ("Building" and "Level") or,
	/// without a building, a manager level.
	/// </summary>
	public class Dependency
	{
		public eBuildingType Building = eBuildingType.NONE;
		public int Level;

		public Dependency(Mapping row)
		{
			Scalar building = row.GetText("Building");
			if (building != null)
				Building = (eBuildingType)Enum.Parse(typeof(eBuildingType), building.text);
			Level = int.Parse(row.GetText("Level").text);
		}

		public string RequiredLevel
		{
			get { return Level.ToString(); }
		}

		public bool IsMet()
		{
			int level = Building == eBuildingType.NONE ? Globals.Instance.State.ManagerLevel : Globals.Instance.GetBuildingLevel(Building);
			return level >= Level;
		}
	}

	/// <summary>
	/// One level of a building or stadium part: what the upgrade to it costs and takes (seconds),
	/// and how much money and XP the building can then hold.
	/// </summary>
	public class UpgradeLevel
	{
		public long Money;
		public long Xp;
		public int Time;
		public long Capacity;

		public UpgradeLevel(Mapping row)
		{
			Money = ReadLong(row, "Money");
			Xp = ReadLong(row, "Xp");
			Time = (int)ReadLong(row, "Time");
			Capacity = ReadLong(row, "Capacity");
		}

		private static long ReadLong(Mapping row, string key)
		{
			Scalar value = row.GetText(key);
			return value != null ? long.Parse(value.text) : 0;
		}
	}

	/// <summary>
	/// A building's parameters: its type, name, localization alias and levels.
	/// </summary>
	public class BuildingParm
	{
		public eBuildingType Type;
		public string Name;
		public string Alias;
		public List<UpgradeLevel> Levels = new List<UpgradeLevel>();

		public BuildingParm(Mapping parm)
		{
			Type = (eBuildingType)Enum.Parse(typeof(eBuildingType), parm.GetText("Type").text);
			Name = parm.GetText("Name").text;
			Alias = parm.GetText("Alias").text;
			foreach (Mapping row in parm.GetSequence("Levels"))
				Levels.Add(new UpgradeLevel(row));
		}

		/// <summary>The level above the given one, or null at the top.</summary>
		public UpgradeLevel GetLevel(int level)
		{
			return level >= 0 && level < Levels.Count ? Levels[level] : null;
		}
	}

	/// <summary>
	/// A building of the player's club, from the server's Building: its id is its type, and its
	/// finish time (ms) is set while it is being upgraded.
	/// </summary>
	public class Building : ShopUnit
	{
		public readonly selrizo.Building Data;

		public Building(selrizo.Building data)
		{
			Data = data;
			BuildingParam = Globals.Instance.Parms.BuildParameters.Find(b => b.Type == Type);
			Level = data.level;
		}

		public eBuildingType Type
		{
			get { return (eBuildingType)Data.id; }
		}

		/// <summary>The building as it stands now.</summary>
		public ShopUnit Current
		{
			get { return this; }
		}

		public string Name
		{
			get { return BuildingParam != null ? BuildingParam.Name : Type.ToString(); }
		}

		public float TimeLeft
		{
			get { return Math.Max(0, Data.build_finish_time / 1000 - Globals.Instance.GetSelravexTime()); }
		}

		public eBuildProcessType Process
		{
			get { return TimeLeft > 0 ? eBuildProcessType.E_UPGRADING : eBuildProcessType.E_IDLE; }
		}

		public UpgradeLevel NextUpgrade
		{
			get { return BuildingParam != null ? BuildingParam.GetLevel(Level) : null; }
		}

		// The share of the building's store that its collected money and XP fill.
		public double UsedCapacityMoney
		{
			get { return Used(Data.available_money); }
		}

		public double UsedCapacityExperience
		{
			get { return Used(Data.available_xp); }
		}

		private double Used(long stored)
		{
			UpgradeLevel current = BuildingParam != null ? BuildingParam.GetLevel(Level - 1) : null;
			return current == null || current.Capacity == 0 ? 0 : (double)stored / current.Capacity;
		}
	}

	/// <summary>
	/// A stadium part's parameters: its type and levels.
	/// </summary>
	public class StadiumUpgradeParm
	{
		public eStadiumUpgrade Type;
		public List<UpgradeLevel> Levels = new List<UpgradeLevel>();
	}

	/// <summary>
	/// A stadium part at its level; while it is built, FinishTime (seconds) lies ahead.
	/// </summary>
	public class StadiumUpgrade
	{
		public StadiumUpgradeParm Parm;
		public int Level;
		public long FinishTime;

		public float TimeLeft
		{
			get { return Math.Max(0, FinishTime - Globals.Instance.GetSelravexTime()); }
		}

		public long GetNextLevelUpgradePrice()
		{
			return Level < Parm.Levels.Count ? Parm.Levels[Level].Money : 0;
		}
	}
}
