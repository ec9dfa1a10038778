namespace Mobile11x11
{
	/// <summary>
	/// A world-tour tournament stage; the kind of stage is set by the derived class.
	/// </summary>
	public class TournamentPod : TournamentBase
	{
		protected eWTStageType _type = eWTStageType.E_PAIR;
	}
}
