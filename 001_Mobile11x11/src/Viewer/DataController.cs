using Mobile11x11;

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

		public void Clear()
		{
			SetResult(0, 0, 0, 0);
			MatchType = eMatchType.NONE;
		}
	}
}
