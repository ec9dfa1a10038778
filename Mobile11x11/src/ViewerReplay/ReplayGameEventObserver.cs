namespace ViewerReplay
{
	using System.Collections.Generic;
	using Library11x11;
	using Viewer;
	using Viewer.GameEvents;

	// Broadcasts all the events of a replay frame to each listener
	// upon replay coming to that frame.
	public class ReplayGameEventObserver : GameEventObserver
	{
		/// <summary>
		/// Created on first Instance access; Delete clears it so the next access builds a new
		/// observer.
		/// </summary>
		private static ReplayGameEventObserver instance;

		public ReplayGameEventObserver() : base()
		{
		}

		public static ReplayGameEventObserver Instance {
			get {
				if (instance == null) {
					instance = new ReplayGameEventObserver();
				}
				return instance;
			}
		}

		/// <summary>
		/// Calls OnDelete on a live instance first; with none, it only resets the field.
		/// </summary>
		public static void Delete()
		{
			if (instance != null) {
				instance.OnDelete();
			}

			instance = null;
		}

		public override void Update()
		{
			int frame = ReplayTimeController.Instance.Frame;
			// Repeated calls on one frame notify nothing, and a jump from frame 3 to 7 sends only
			// frame 7's events, skipping 4 to 6.
			if (frame != this.lastCheckedFrameNumber) {
				foreach (AbstractGameEvent entityEvent in this.GetAllEventInFrame(frame)) {
					this.NotifyListeners(entityEvent);
				}
				this.lastCheckedFrameNumber = frame;
			}
		}

		protected override List<AbstractGameEvent> GetAllEventInFrame(int frame)
		{
			// Events come from ReplayDataController's record for that frame number.
			return MonoBehaviourSingleton<ReplayDataController>.Instance.GetFrameByNumber(frame).GameEvents;
		}
	}
}
