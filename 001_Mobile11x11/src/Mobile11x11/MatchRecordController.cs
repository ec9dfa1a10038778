namespace Mobile11x11
{
	/// <summary>
	/// The record of the match being played: whether it still has extra time to generate,
	/// in which case its result is not final yet.
	/// </summary>
	public class MatchRecordController : Singleton<MatchRecordController>
	{
		public bool needGenerateAditionTimes;

		public void Clear()
		{
			needGenerateAditionTimes = false;
		}
	}
}
