/*
 * League movement outcomes: none, up, down or stay, fixed at 0 to 3.
 */
namespace Mobile11x11 {
	public enum eLeagueResult : int
	{
		E_LEAGUE_NONE    = 0,
		E_LEAGUE_UP	 = 1,
		E_LEAGUE_DOWN	 = 2,
		E_LEAGUE_STAY	 = 3
	};
}
