namespace Mobile11x11
{
	/// <summary>The replays of the player's matches, and the one being watched.</summary>
	public class ReplayController
	{
		public ReplayData CurrentRecord;

		public void ClearCurrentRecord()
		{
			CurrentRecord = null;
		}
	}

	/// <summary>A replay of a played match, as the replays list shows it.</summary>
	public class ReplayData
	{
		public eMatchType MatchType;
	}
}
