using System.Collections.Generic;
using Library11x11;
using Mobile11x11;
using selrizo;
using Viewer.Views;

namespace Viewer
{
	/// <summary>
	/// The match the viewer shows: its periods as frames with their events, built from the
	/// server's result of each period, the two sides' goals and penalty shoot-out, home and guest,
	/// and which side the player is.
	/// </summary>
	public class DataController : Singleton<DataController>, IViewerDataController
	{
		/// <summary>The frames a period is shown in.</summary>
		public const int FramesPerTime = 90;

		public bool LocalTeamIsHome = true;
		public eMatchType MatchType = eMatchType.NONE;
		/// <summary>The frames of each period played, in play order.</summary>
		public SortedDictionary<TimeNumber, List<Frame>> gameFrames = new SortedDictionary<TimeNumber, List<Frame>>();
		public Statistics MatchStatistic = new Statistics();
		private List<bool> _homePenalties;
		private List<bool> _guestPenalties;

		eMatchType IViewerDataController.MatchType { get { return MatchType; } }
		public int MatchInfo1 { get; set; }
		public int MatchInfo2 { get; set; }

		/// <summary>
		/// A period's result: its goals spread over its frames, its whistle on the last one, its
		/// cards counted; a shoot-out keeps each side's scored kicks.
		/// </summary>
		public void AddTime(PvPTimeResult result)
		{
			LocalTeamIsHome = result.first_team_score.profile_id == SFSllxll.Instance.UserData.UserID;
			TeamScore home = result.first_team_score, guest = result.second_team_score;
			if (result.state == PvPState.PENALTY)
			{
				_homePenalties = new List<bool>(System.Linq.Enumerable.Repeat(true, home.penalty));
				_guestPenalties = new List<bool>(System.Linq.Enumerable.Repeat(true, guest.penalty));
				return;
			}
			List<Frame> frames = new List<Frame>();
			for (int i = 0; i < FramesPerTime; i++)
				frames.Add(new Frame());
			for (int i = 0; i < home.score; i++)
				frames[(i + 1) * FramesPerTime / (home.score + 1)].GameEvents.Add(new GoalEvent(true));
			for (int i = 0; i < guest.score; i++)
				frames[(i + 1) * FramesPerTime / (guest.score + 1)].GameEvents.Add(new GoalEvent(false));
			frames[FramesPerTime - 1].GameEvents.Add(new TimeoutEvent());
			gameFrames[result.state == PvPState.FIRST_TIME ? TimeNumber.FIRST : result.state == PvPState.SECOND_TIME ? TimeNumber.SECOND : TimeNumber.EXTRA_TIME] = frames;
			MatchStatistic.Scores.Home += home.score;
			MatchStatistic.Scores.Guest += guest.score;
			MatchStatistic.YellowCards.Home += home.cards.FindAll(c => c.card == CardType.YELLOW).Count;
			MatchStatistic.YellowCards.Guest += guest.cards.FindAll(c => c.card == CardType.YELLOW).Count;
			MatchStatistic.RedCards.Home += home.cards.FindAll(c => c.card == CardType.RED).Count;
			MatchStatistic.RedCards.Guest += guest.cards.FindAll(c => c.card == CardType.RED).Count;
		}

		/// <summary>All the periods' frames, in play order.</summary>
		public List<Frame> AllFrames
		{
			get
			{
				List<Frame> frames = new List<Frame>();
				foreach (List<Frame> period in gameFrames.Values)
					frames.AddRange(period);
				return frames;
			}
		}

		private int GoalsAtFrame(int frame, bool home)
		{
			List<Frame> frames = AllFrames;
			int goals = 0;
			for (int i = 0; i <= frame && i < frames.Count; i++)
				goals += frames[i].GameEvents.FindAll(e => e is GoalEvent && ((GoalEvent)e).Home == home).Count;
			return goals;
		}

		public int GetHomeScoreAtFrame(int frame) { return GoalsAtFrame(frame, true); }
		public int GetOpponentScoreAtFrame(int frame) { return GoalsAtFrame(frame, false); }
		public List<bool> GetHomePenaltyShootoutAtFrame(int frame) { return _homePenalties; }
		public List<bool> GetOpponentPenaltyShootoutAtFrame(int frame) { return _guestPenalties; }

		public int GetTotalHomeScore() { return MatchStatistic.Scores.Home; }
		public int GetTotalGuestScore() { return MatchStatistic.Scores.Guest; }
		public int GetPenaltyHomeScore() { return _homePenalties != null ? _homePenalties.Count : -1; }
		public int GetPenaltyGuestScore() { return _guestPenalties != null ? _guestPenalties.Count : -1; }

		/// <summary>The period a frame of the whole match falls in; the last one past the end.</summary>
		public TimeNumber GetTimeNumberByNumberFrame(int frame)
		{
			TimeNumber last = TimeNumber.FIRST;
			foreach (KeyValuePair<TimeNumber, List<Frame>> period in gameFrames)
			{
				last = period.Key;
				if (frame < period.Value.Count)
					break;
				frame -= period.Value.Count;
			}
			return last;
		}

		public TimeNumber GetCurrentTimeNumber()
		{
			return GetTimeNumberByNumberFrame(Singleton<TimeController>.Instance.Frame);
		}

		public TimeNumber GetLastTimeNumberInMatch()
		{
			return GetTimeNumberByNumberFrame(int.MaxValue);
		}

		public void Clear()
		{
			gameFrames.Clear();
			MatchStatistic = new Statistics();
			_homePenalties = null;
			_guestPenalties = null;
			MatchType = eMatchType.NONE;
		}
	}
}
