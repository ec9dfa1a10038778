using System.Collections.Generic;
using Library11x11;
using Viewer;
using Viewer.Views;
using ViewerReplay;

namespace Mobile11x11
{
	/// <summary>
	/// The record of the match being played: whether it still has extra time to generate,
	/// in which case its result is not final yet; once it is over, it is kept as a replay.
	/// </summary>
	public class MatchRecordController : Singleton<MatchRecordController>
	{
		public bool needGenerateAditionTimes;

		/// <summary>The match the viewer has shown becomes a replay, the player's side first.</summary>
		public void Record()
		{
			DataController data = DataController.Instance;
			MatchKeeper match = Globals.Instance.State.CurrentMatch;
			ReplayData replay = new ReplayData
			{
				GuestTeamName = match.Opponent.Name,
				Score = new Scores { Home = match.ScorePlayer, Guest = match.ScoreOpponent },
				PenaltyScore = new Scores { Home = match.PenaltyScorePlayer, Guest = match.PenaltyScoreOpponent },
				MatchType = data.MatchType,
				MatchInfo1 = data.MatchInfo1,
				MatchInfo2 = data.MatchInfo2,
				Date = System.DateTime.Now.ToString("dd.MM.yyyy HH:mm"),
				LocalTeamIsHome = data.LocalTeamIsHome,
				Periods = new SortedDictionary<TimeNumber, List<Frame>>(data.gameFrames),
				PlayerTeam = new TeamForReplay(Globals.Instance.State.Team),
				OpponentTeam = new TeamForReplay(match.Opponent),
				Statistic = ForReplay(data.MatchStatistic, data.LocalTeamIsHome),
			};
			Globals.Instance.State.ReplayController.Add(replay);
		}

		private static StatisticsForReplay ForReplay(Statistics stats, bool localIsHome)
		{
			StatisticsForReplay replay = new StatisticsForReplay();
			Scores[] from = { stats.Scores, stats.Shots, stats.ShotsOnGoal, stats.AllPasses, stats.YellowCards, stats.RedCards, stats.Fouls, stats.Corners, stats.BallPossession };
			Scores[] to = { replay.Scores, replay.Shots, replay.ShotsOnGoal, replay.AllPasses, replay.YellowCards, replay.RedCards, replay.Fouls, replay.Corners, replay.BallPossession };
			for (int i = 0; i < from.Length; i++)
			{
				to[i].Home = localIsHome ? from[i].Home : from[i].Guest;
				to[i].Guest = localIsHome ? from[i].Guest : from[i].Home;
			}
			replay.AccuratePasses.Home = replay.AllPasses.Home > 0 ? (localIsHome ? stats.AccuratePasses.Home : stats.AccuratePasses.Guest) * 100 / replay.AllPasses.Home : 0;
			replay.AccuratePasses.Guest = replay.AllPasses.Guest > 0 ? (localIsHome ? stats.AccuratePasses.Guest : stats.AccuratePasses.Home) * 100 / replay.AllPasses.Guest : 0;
			return replay;
		}

		public void Clear()
		{
			needGenerateAditionTimes = false;
		}
	}
}
