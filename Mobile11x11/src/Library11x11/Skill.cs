namespace Library11x11
{
	/// <summary>
	/// A footballer's skill. Field players use tackling, passing, shooting and moving (their
	/// technique); keepers use one-on-one, reaction, technical and positioning; both use
	/// athleticism. The PascalCase names are the profile's names for the same skills.
	/// </summary>
	public enum Skill
	{
		TACKLING,
		PASSING,
		SHOOTING,
		MOVING,
		ONE_ON_ONE,
		REACTION,
		TECHNICAL,
		POSITIONING,
		ATHLETICISM,

		Tackling = TACKLING,
		Passing = PASSING,
		Shooting = SHOOTING,
		Technical = MOVING,
		OneOnOne = ONE_ON_ONE,
		Reaction = REACTION,
		GkTechnical = TECHNICAL,
		Positioning = POSITIONING,
		Athleticism = ATHLETICISM,
	}
}
