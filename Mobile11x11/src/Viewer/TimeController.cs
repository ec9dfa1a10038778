namespace Viewer
{
	/// <summary>
	/// The match viewer's clock: the frame shown, of how many, at what speed, or paused.
	/// </summary>
	public class TimeController : Singleton<TimeController>
	{
		public int Frame;
		public int TottalCountGameFrame;
		public int TimeSpeed = 1;
		public bool Pause;

		/// <summary>Moves on by the speed, unless paused, up to the last frame.</summary>
		public void Tick()
		{
			if (!Pause && Frame < TottalCountGameFrame)
				Frame = System.Math.Min(TottalCountGameFrame, Frame + TimeSpeed);
		}
	}
}
