namespace Library11x11
{
	/// <summary>
	/// The match engine's perks, named as the server's PerkType names them (Utils converts between
	/// the two by name); None is no perk.
	/// </summary>
	public enum Perk
	{
		None = -1,
		PENALTIST,
		CORNER_MASTER,
		FREEKICK_MASTER,
		TERRIBLE_SHOT,
		PLAYMAKER,
		DRIBBLE_MASTER,
		INTERCEPTOR_MASTER,
		TACKLING_MASTER,
		GK_ONE_ON_ONE_MASTER,
		GK_PENALTY_MASTER,
		GK_CORNER_MASTER,
		GK_FREEKICK_MASTER,
	}
}
