/*
 * Match result, kind and state codes; WORLD_TOUR, not NONE, is match kind 0, so it is the default
 * value.
 */
namespace Mobile11x11 {
	public enum eMatchResultType : int
	{
		E_VICTORY	= 0,
		E_DRAW		= 1,
		E_LOSE		= 2
	};
	
	public enum eMatchType {
		WORLD_TOUR,
		CHAMPIONSHIP,
		CHAMPIONSHIP_REPLAY,
		PVP_TOURNAMENT,
		PVP_LEAGUE,
		FAKE_PVP_LEAGUE,
		DUEL,
		FRIENDLY,
		NONE
	}
	public enum eMatchState {
		NORMAL,
		FINISHED,
		CANCELLED,
		TECHNICAL_WIN,
	}
}
