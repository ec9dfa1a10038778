/*
 * PvP constants: match kinds (tournament or league), tournament sections, and stage kinds, of
 * which only playoff exists.
 */
namespace Mobile11x11 {
	public enum ePvPMatchType : int {
		Tournament = 0,
		League = 1
	}
	public enum ePvPTournSection : int {
		NONE		 = 0,
		CLASSIC		 = 1
	}
	public enum ePvPTournamentStageType {
		PLAYOFF = 0
	}
}
