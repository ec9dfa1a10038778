using System;
using System.Collections.Generic;
using Library11x11;
using Viewer.Views;
using Mobile11x11;
using ViewerReplay;

namespace Mobile11x11
{
	/// <summary>The replays of the player's matches, and the one being watched.</summary>
	public class ReplayController
	{
		public List<ReplayData> Replays = new List<ReplayData>();
		public ReplayData CurrentRecord;

		public void Add(ReplayData replay)
		{
			replay.Id = Replays.Count + 1;
			Replays.Add(replay);
			EventManager.Instance.callEvent(InGameEvent.REPLAYS_UPDATED, replay);
		}

		/// <summary>Puts the replay into the viewer's data; onLoaded gets an error, or null once it is there.</summary>
		public void LoadReplayById(int id, Action<string> onLoaded)
		{
			ReplayData replay = Replays.Find(r => r.Id == id);
			if (replay == null)
			{
				onLoaded("replay_not_found");
				return;
			}
			CurrentRecord = replay;
			MonoBehaviourSingleton<ReplayDataController>.Instance.Load(replay);
			Viewer.DataController data = Viewer.DataController.Instance;
			data.Clear();
			data.MatchType = replay.MatchType;
			data.LocalTeamIsHome = replay.LocalTeamIsHome;
			data.gameFrames = new SortedDictionary<TimeNumber, List<Frame>>(replay.Periods);
			onLoaded(null);
		}

		public void ClearCurrentRecord()
		{
			CurrentRecord = null;
		}
	}
}

/// <summary>
/// A played match kept to be watched again: as the replays list shows it (the player's score
/// first), and its periods' frames, teams and statistics.
/// </summary>
public class ReplayData
{
	public int Id;
	public string GuestTeamName;
	public Scores Score = new Scores();
	public Scores PenaltyScore = new Scores { Home = -1, Guest = -1 };
	public eMatchType MatchType;
	public int MatchInfo1;
	public int MatchInfo2;
	public string Date;
	public bool LocalTeamIsHome;
	public SortedDictionary<TimeNumber, List<Frame>> Periods = new SortedDictionary<TimeNumber, List<Frame>>();
	public TeamForReplay PlayerTeam;
	public TeamForReplay OpponentTeam;
	public StatisticsForReplay Statistic;
}

namespace ViewerReplay
{
	using Mobile11x11;

	/// <summary>A side of a replayed match as it was at kick-off and at the end.</summary>
	public class TeamForReplay
	{
		public string TeamName;
		public int CountryId;
		public int ManagerLevel;
		public KitInfo KitInfo;
		public int MatchStartTop11;
		public int MatchStartStamina;
		public int MatchEndTop11;
		public int MatchEndStamina;

		public TeamForReplay(TeamInfo team)
		{
			TeamName = team.Name;
			CountryId = team.CountryID;
			ManagerLevel = team.ManagerLevel;
			KitInfo = team.Kit;
			MatchStartTop11 = team.StartMatchTop11;
			MatchStartStamina = team.StartMatchStamina;
			MatchEndTop11 = team.GetSkillOnField();
			MatchEndStamina = team.GetAverageStaminaOnField();
		}
	}

	/// <summary>A replayed match's statistics, the player's side home; passes are kept as the accurate share.</summary>
	public class StatisticsForReplay : Statistics
	{
	}
}
