namespace Mobile11x11 {
	/// <summary>
	/// A world-tour tournament: its stages are groups or pairs.
	/// </summary>
	public abstract class TournamentBase {
	/// <summary>
	/// Group stage or pair stage.
	/// </summary>
	public enum eWTStageType {
		E_GROUP = 0,
		E_PAIR,
	};
	}
}
