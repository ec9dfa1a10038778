namespace Library11x11
{
	/// <summary>A goal, by the home or the guest side.</summary>
	public class GoalEvent : AbstractGameEvent
	{
		public readonly bool Home;

		public GoalEvent(bool home)
		{
			EventType = GameEventType.GOAL;
			Home = home;
		}
	}

	/// <summary>The whistle that ends a period.</summary>
	public class TimeoutEvent : AbstractGameEvent
	{
		public TimeoutEvent()
		{
			EventType = GameEventType.TIMEOUT;
		}
	}

	/// <summary>A count for each side of a match.</summary>
	public class Scores
	{
		public int Home;
		public int Guest;
	}

	/// <summary>What a match's two sides did, home and guest.</summary>
	public class Statistics
	{
		public Scores Scores = new Scores();
		public Scores Shots = new Scores();
		public Scores ShotsOnGoal = new Scores();
		public Scores AccuratePasses = new Scores();
		public Scores AllPasses = new Scores();
		public Scores YellowCards = new Scores();
		public Scores RedCards = new Scores();
		public Scores Fouls = new Scores();
		public Scores Corners = new Scores();
		public Scores BallPossession = new Scores();
	}
}
