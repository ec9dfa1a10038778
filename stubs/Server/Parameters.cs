// Stand-in for the game server's rules: it reads the client's own parameters file, so that the
// server ranks, prices and rewards by the same figures the client shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using YamlDotNet.RepresentationModel;

namespace Server
{
    public static class Parameters
    {
        private static readonly YamlMappingNode Root = Load();

        private static YamlMappingNode Load()
        {
            YamlStream stream = new YamlStream();
            using (StreamReader reader = File.OpenText(Path.Combine(AppContext.BaseDirectory, "Resources", "Parameters", "parameters.yaml")))
                stream.Load(reader);
            return (YamlMappingNode)stream.Documents[0].RootNode;
        }

        private static YamlNode Node(YamlNode node, string key)
        {
            return ((YamlMappingNode)node).Children[new YamlScalarNode(key)];
        }

        private static IEnumerable<YamlNode> Rows(YamlNode node, string key)
        {
            return (YamlSequenceNode)Node(node, key);
        }

        private static int Int(YamlNode node, string key)
        {
            return int.Parse(((YamlScalarNode)Node(node, key)).Value);
        }

        private static float Float(YamlNode node, string key)
        {
            return float.Parse(((YamlScalarNode)Node(node, key)).Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A league's division: its league, its id (1 the highest), the points it takes and those it carries into the next season.</summary>
        public class Division
        {
            public int League, Id, Minimum, PointsForNextSeason;
        }

        public static readonly List<Division> Divisions = Rows(Root, "Leagues").SelectMany(league => Rows(league, "Divisions").Select(division => new Division
        {
            League = Int(league, "Number"),
            Id = Int(division, "Id"),
            Minimum = Int(division, "Minimum"),
            PointsForNextSeason = Int(Node(division, "Reward"), "PointsForNextSeason"),
        })).ToList();

        /// <summary>The paid quests' prices by the count of the day's purchase they price.</summary>
        private static readonly List<KeyValuePair<int, int>> PaidQuestStages = Rows(Node(Root, "Quests"), "PaidStages")
            .Select(stage => new KeyValuePair<int, int>(Int(stage, "Count"), Int(stage, "Price"))).ToList();

        /// <summary>
        /// The price of the day's purchase number count: its own stage, else the first stage
        /// after it, else the last, as the client reads them.
        /// </summary>
        public static int PaidQuestPrice(int count)
        {
            int index = PaidQuestStages.FindIndex(s => s.Key == count);
            if (index < 0)
                index = PaidQuestStages.FindIndex(s => s.Key > count);
            return (index < 0 ? PaidQuestStages.Last() : PaidQuestStages[index]).Value;
        }

        /// <summary>The paid quests' ids.</summary>
        public static readonly List<int> PaidQuestIds = Rows(Node(Root, "Quests"), "Infos")
            .Where(info => ((YamlScalarNode)Node(info, "IsPaid")).Value == "true").Select(info => Int(info, "Id")).ToList();

        /// <summary>The countries whose players the Euro offer discounts.</summary>
        public static readonly HashSet<int> EuroCountries = new HashSet<int>(Rows(Node(Node(Root, "Promos"), "EURO"), "Countries").Select(country => Int(country, "id")));

        /// <summary>The league points a win against a side of the power earns, by power, lowest first.</summary>
        private static readonly List<KeyValuePair<int, int>> PowerPoints = Rows(Root, "PvPPowerPoints")
            .Select(row => new KeyValuePair<int, int>(Int(row, "Power"), Int(row, "Points"))).OrderBy(p => p.Key).ToList();

        /// <summary>
        /// The points for a win against a side of the power: between the parameters' two powers
        /// around it, beyond them along the nearest two.
        /// </summary>
        public static float RewardPoints(int power)
        {
            int index = PowerPoints.FindIndex(p => p.Key >= power);
            int low = index < 0 ? PowerPoints.Count - 2 : Math.Max(index - 1, 0);
            KeyValuePair<int, int> from = PowerPoints[low], to = PowerPoints[low + 1];
            float share = (float)(power - from.Key) / (to.Key - from.Key);
            return from.Value + (to.Value - from.Value) * share;
        }

        /// <summary>A VIP level's bonuses; a level the parameters do not list has none.</summary>
        public class VipLevel
        {
            public int Level, MoneyBonus;
            public float ExpBonusFactor = 1f, PvPBonusFactor = 1f;
        }

        private static readonly List<VipLevel> VipLevels = Rows(Root, "VipLevels").Select(row => new VipLevel
        {
            Level = Int(row, "Level"),
            MoneyBonus = Int(row, "MoneyBonus"),
            ExpBonusFactor = Float(row, "ExpBonusFactor"),
            PvPBonusFactor = Float(row, "PvPBonusFactor"),
        }).ToList();

        public static VipLevel Vip(int level)
        {
            return VipLevels.Find(v => v.Level == level) ?? new VipLevel { Level = level };
        }

        /// <summary>A PvP tournament: the manager levels it takes, its cooldown once played, and the prize of each stage won, the widest first.</summary>
        public class Tournament
        {
            public int Id, LevelMin, LevelMax, CooldownMinutes;
            public List<int> StagePrizes;
        }

        public static readonly List<Tournament> Tournaments = Rows(Node(Root, "PvPTournaments"), "Items").Select(item => new Tournament
        {
            Id = Int(item, "Id"),
            LevelMin = Int(item, "ManagerLevelMin"),
            LevelMax = Int(item, "ManagerLevelStrictMax"),
            CooldownMinutes = Int(item, "CooldownMinutes"),
            StagePrizes = ((YamlSequenceNode)Node(item, "StagePrizes")).Select(prize => int.Parse(((YamlScalarNode)prize).Value)).ToList(),
        }).ToList();

        /// <summary>The seconds a tournament left cools down for the player.</summary>
        public static readonly int LeavePenaltyTime = Int(Node(Root, "PvPTournaments"), "LeavePenaltyTime");

        /// <summary>The division a season's points reach: the one with the highest minimum not above them.</summary>
        public static Division DivisionFor(long points)
        {
            return Divisions.Where(d => d.Minimum <= points).OrderBy(d => d.Minimum).Last();
        }
    }
}
