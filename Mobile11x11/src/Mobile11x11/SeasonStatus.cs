namespace Mobile11x11
{
	/// <summary>
	/// Where the PvP league's season stands for the player.
	/// </summary>
	public enum SeasonStatus
	{
		NOT_STARTED,
		QUEUED,
		QUALIFICATION,
		ACTIVE,
		ENDED,
		ON_UPDATE,
		FINISHED,
	}

	public static class PvpSeasonExtensions
	{
		extension(selrizo.PvpSeason season)
		{
			/// <summary>
			/// A season the server assigns is queued until its start date, active until its
			/// finish date (both server milliseconds) and finished after.
			/// </summary>
			public SeasonStatus season_status
			{
				get
				{
					long now = Globals.Instance.GetSelravexTimeMs();
					if (now < season.start_date)
						return SeasonStatus.QUEUED;
					return now < season.finish_date ? SeasonStatus.ACTIVE : SeasonStatus.FINISHED;
				}
			}
		}
	}
}
