namespace ViewerReplay
{
	/// <summary>
	/// The replay's clock: the frame the replay shows, which a rewind moves.
	/// </summary>
	public class ReplayTimeController
	{
		private static ReplayTimeController _instance;

		public int Frame;

		public static ReplayTimeController Instance
		{
			get { return _instance ?? (_instance = new ReplayTimeController()); }
		}

		public void RewindOn(int frame)
		{
			Frame = frame;
		}
	}
}
