using System.Collections.Generic;
using Library11x11;
using Mobile11x11;
using Viewer.Views;

namespace Viewer
{
	/// <summary>
	/// The match the viewer shows: the two sides' goals and penalty shoot-out, home and guest,
	/// and which side the player is.
	/// </summary>
	public class DataController : Singleton<DataController>
	{
		public bool LocalTeamIsHome = true;
		public eMatchType MatchType = eMatchType.NONE;
		/// <summary>The frames of each period played, in play order.</summary>
		public SortedDictionary<TimeNumber, List<Frame>> gameFrames = new SortedDictionary<TimeNumber, List<Frame>>();
		private int _homeScore;
		private int _guestScore;
		private int _homePenalty;
		private int _guestPenalty;

		public void SetResult(int homeScore, int guestScore, int homePenalty, int guestPenalty)
		{
			_homeScore = homeScore;
			_guestScore = guestScore;
			_homePenalty = homePenalty;
			_guestPenalty = guestPenalty;
		}

		public int GetTotalHomeScore() { return _homeScore; }
		public int GetTotalGuestScore() { return _guestScore; }
		public int GetPenaltyHomeScore() { return _homePenalty; }
		public int GetPenaltyGuestScore() { return _guestPenalty; }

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

		public void Clear()
		{
			gameFrames.Clear();
			SetResult(0, 0, 0, 0);
			MatchType = eMatchType.NONE;
		}
	}
}
