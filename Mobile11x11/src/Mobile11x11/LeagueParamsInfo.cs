/*
 * Holds league configuration as LeagueParam stages, each with divisions parsed from YAML mappings
 * and their daily rewards. League numbers rise from 1 (LastLeague) to the stage count (TopLeague).
 * Lower division ids mean higher divisions. Lookups go by league number, division id or points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selravex.Yaml;
using UnityEngine;

namespace Mobile11x11
{
	public class LeagueParamsInfo
	{
		[SerializeField]
		private List<LeagueParam> _stages;

		public List<LeagueParam> Stages { get { return _stages; } }
		public LeagueParam LastLeague { get { return GetLeagueParam(1); } }
		/// <summary>
		/// This assumes league numbers run from 1 to Stages.Count without gaps.
		/// </summary>
		public LeagueParam TopLeague { get { return GetLeagueParam(Stages.Count); } }

		public LeagueParamsInfo()
		{
			_stages = new List<LeagueParam>();
		}

		public void AddStage(LeagueParam info)
		{
			_stages.Add(info);
		}

		/// <summary>
		/// Across all leagues, this picks the division with the largest MinimumPoints not above the
		/// given points. On equal minima, the first one in list order is kept. For example, with
		/// minima 0, 100 and 250, 180 points gives the league that owns the 100 division.
		/// </summary>
		public int GetLeagueNumberByPoints(int points)
		{
            var prevDivPoints = -1;
            LeagueParam league = null;
            foreach (var leagueParam in _stages) {
                foreach (var division in leagueParam.Divisions) {
                    if (division.MinimumPoints <= points && division.MinimumPoints > prevDivPoints) {
                        league = leagueParam;
                        prevDivPoints = division.MinimumPoints;
                    }
                }
            }
            return league.LeagueNumber;
        }
        
        /// <summary>
        /// Returns null when no stage has this number.
        /// </summary>
        public LeagueParam GetLeagueParam(int idx)
		{
			return _stages.Find(stg => stg.LeagueNumber == idx);
		}

		[Serializable]
		public class LeagueDivisionReward
		{
			/// <summary>
			/// Boosters, Money and Xp must be present. ManagerXp is optional and defaults to 0.
			/// </summary>
			public LeagueDivisionReward(Mapping data)
			{
				Boosters = int.Parse(data.GetNode("Boosters").value.ToString());
				Money = int.Parse(data.GetNode("Money").value.ToString());
				XP = int.Parse(data.GetNode("Xp").value.ToString());
				ManagerXp = data.GetNode("ManagerXp") != null ? int.Parse(data.GetNode("ManagerXp").value.ToString()) : 0;
			}

			public int Boosters { get; set; }
			public int Money { get; set; }
			public int XP { get; set; }
			public int ManagerXp { get; set; }
		}

		[Serializable]
		public class LeagueParam : IEquatable<LeagueParam>
		{
			public LeagueParam()
			{
				Divisions = new List<LeagueDivisionParam>();
			}

			public string NameAlias { get; set; }
			public int LeagueNumber { get; set; }
			public List<LeagueDivisionParam> Divisions { get; set; }

			/// <summary>
			/// Returns the division with the highest Id, which is the lowest rank, or null when
			/// there are no divisions.
			/// </summary>
			public LeagueParamsInfo.LeagueDivisionParam LastDivision
			{
				get
				{
					LeagueDivisionParam division = null;
					foreach (var param in Divisions)
					{
						if (division == null || param.Id > division.Id)
						{
							division = param;
						}
					}
					return division;
				}
			}

			/// <summary>
			/// Returns the division with the lowest Id, which is the highest rank, or null when
			/// there are no divisions.
			/// </summary>
			public LeagueParamsInfo.LeagueDivisionParam TopDivision
			{
				get
				{
					LeagueDivisionParam division = null;
					foreach (var param in Divisions)
					{
						if (division == null || param.Id < division.Id)
						{
							division = param;
						}
					}
					return division;
				}
			}

			/// <summary>
			/// Two leagues compare equal on NameAlias alone.
			/// </summary>
			public bool Equals(LeagueParam other)
			{
				return NameAlias.Equals(other.NameAlias);
			}

			public LeagueDivisionParam GetDivisionById(int id)
			{
				foreach (var division in Divisions)
				{
					if (division.Id == id)
					{
						return division;
					}
				}
				return null;
			}

			/// <summary>
			/// Uses the same rule as GetLeagueNumberByPoints, limited to this league's divisions.
			/// It returns null if every minimum is above the points.
			/// </summary>
			private LeagueDivisionParam GetDivisionByPoints(int points)
			{
				var prevDivPoints = -1;
				LeagueDivisionParam division = null;
				foreach (var param in Divisions)
				{
					if (param.MinimumPoints <= points && param.MinimumPoints > prevDivPoints)
					{
						prevDivPoints = param.MinimumPoints;
						division = param;
					}
				}
				return division;
			}

			public int GetDivisionIdByPoints(int points)
			{
				var div = GetDivisionByPoints(points);
				if (div != null)
				{
					return div.Id;
				}
				return -1;
			}
		}

		[Serializable]
		public class LeagueDivisionParam : IEquatable<LeagueDivisionParam>
		{
			/// <summary>
			/// Reads Id and Minimum from the mapping, the daily reward from Reward/Daily, and
			/// PointsForNextSeason from Reward.
			/// </summary>
			public LeagueDivisionParam(Mapping data)
			{
				Id = int.Parse(data.GetNode("Id").value.ToString());
				MinimumPoints = int.Parse(data.GetNode("Minimum").value.ToString());
				Daily = new LeagueDivisionReward(data.GetMapping("Reward").GetMapping("Daily"));
				PointsForNextSeason = int.Parse(data.GetMapping("Reward").GetNode("PointsForNextSeason").value.ToString());
			}

			public int Id { get; private set; }
			public int MinimumPoints { get; private set; }
			public LeagueDivisionReward Daily { get; private set; }
			public int PointsForNextSeason { get; private set; }

			/// <summary>
			/// Equal when both Id and MinimumPoints match. The rewards are not compared.
			/// </summary>
			public bool Equals(LeagueDivisionParam other)
			{
				return MinimumPoints == other.MinimumPoints && Id == other.Id;
			}
		}
	}
}
