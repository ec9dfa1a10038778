namespace Library11x11
{
	/// <summary>
	/// A place on the pitch, with the wire values of selrizo.Position: the low 16 bits are the
	/// base position and the numbered central slots (L, LC, C, RC, R) add their slot above them.
	/// The long names are the lines the team builder fills: RIGHT_BACK, RIGHT_CENTRAL_BACK,
	/// RIGHT_CENTRAL_MIDFILDER, RIGHT_MIDFIELDER and RIGHT_FORWARD are the central slots that more
	/// than one player may share.
	/// </summary>
	public enum Positions
	{
		NONE = 0,
		NONE_POSITION = NONE,
		NOPOSITION = NONE,
		Empty = NONE,

		GK = 1,
		DL = 2,
		DC = 4,
		DR = 8,
		DML = 16,
		DMC = 32,
		DMR = 64,
		ML = 128,
		MC = 256,
		MR = 512,
		AML = 1024,
		AMC = 2048,
		AMR = 4096,
		FL = 8192,
		FC = 16384,
		FR = 32768,
		BASE_POSITION = 65535,

		GOALKEEPER = GK,
		LEFT_BACK = DL,
		RIGHT_BACK = DC,
		LEFT_CENTRAL_BACK = DR,
		LEFT_WING_BACK = DML,
		RIGHT_CENTRAL_BACK = DMC,
		RIGHT_WING_BACK = DMR,
		LEFT_MIDFIELDER = ML,
		RIGHT_CENTRAL_MIDFILDER = MC,
		LEFT_CENTRAL_MIDFILDER = MR,
		DEFENSIVE_MIDFIELDER = AML,
		RIGHT_MIDFIELDER = AMC,
		ATTACKING_MIDFIELDER = AMR,
		LEFT_FORWARD = FL,
		RIGHT_FORWARD = FC,
		CENTER_FORWARD = FR,

		DC_LC = Position.PAIR_FIRST + DC, DC_RC = Position.PAIR_SECOND + DC,
		DC_L = Position.TRIPLE_FIRST + DC, DC_C = Position.TRIPLE_SECOND + DC, DC_R = Position.TRIPLE_THIRD + DC,
		DMC_LC = Position.PAIR_FIRST + DMC, DMC_RC = Position.PAIR_SECOND + DMC,
		DMC_L = Position.TRIPLE_FIRST + DMC, DMC_C = Position.TRIPLE_SECOND + DMC, DMC_R = Position.TRIPLE_THIRD + DMC,
		MC_LC = Position.PAIR_FIRST + MC, MC_RC = Position.PAIR_SECOND + MC,
		MC_L = Position.TRIPLE_FIRST + MC, MC_C = Position.TRIPLE_SECOND + MC, MC_R = Position.TRIPLE_THIRD + MC,
		AMC_LC = Position.PAIR_FIRST + AMC, AMC_RC = Position.PAIR_SECOND + AMC,
		AMC_L = Position.TRIPLE_FIRST + AMC, AMC_C = Position.TRIPLE_SECOND + AMC, AMC_R = Position.TRIPLE_THIRD + AMC,
		FC_LC = Position.PAIR_FIRST + FC, FC_RC = Position.PAIR_SECOND + FC,
		FC_L = Position.TRIPLE_FIRST + FC, FC_C = Position.TRIPLE_SECOND + FC, FC_R = Position.TRIPLE_THIRD + FC,
	}

	public static class Position
	{
		public const int PAIR_FIRST = 2162688;
		public const int PAIR_SECOND = PAIR_FIRST + SLOT_STEP;
		public const int TRIPLE_FIRST = 3211264;
		public const int TRIPLE_SECOND = TRIPLE_FIRST + SLOT_STEP;
		public const int TRIPLE_THIRD = TRIPLE_SECOND + SLOT_STEP;
		private const int SLOT_STEP = 65536;

		/// <summary>
		/// The slot of the index-th of count players sharing a central position: two share it as
		/// left and right centre, three as left, centre and right. Other counts keep the position.
		/// </summary>
		public static Positions Generate(Positions pos, int index, int count)
		{
			int basePos = (int)pos.GetPrimaryPosition();
			if (count == 2)
				return (Positions)(PAIR_FIRST + (index - 1) * SLOT_STEP + basePos);
			if (count == 3)
				return (Positions)(TRIPLE_FIRST + (index - 1) * SLOT_STEP + basePos);
			return pos;
		}

		public static Positions GetPrimaryPosition(this Positions pos)
		{
			return pos & Positions.BASE_POSITION;
		}
	}
}
