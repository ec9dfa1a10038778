using System.Collections.Generic;
using Library11x11;

namespace Mobile11x11
{
	/// <summary>
	/// The schemes the team may line up in, and the power the squad has in each; the powers are
	/// worked out once and kept until the builder closes.
	/// </summary>
	public class SchemesCombination
	{
		public static readonly List<List<Positions>> Schemes = new List<List<Positions>>
		{
			// 4-4-2, 4-3-3 and 3-5-2; a central place listed twice or three times is shared.
			new List<Positions> { Positions.GK, Positions.DL, Positions.DC, Positions.DC, Positions.DR, Positions.ML, Positions.MC, Positions.MC, Positions.MR, Positions.FC, Positions.FC },
			new List<Positions> { Positions.GK, Positions.DL, Positions.DC, Positions.DC, Positions.DR, Positions.MC, Positions.MC, Positions.MC, Positions.FL, Positions.FC, Positions.FR },
			new List<Positions> { Positions.GK, Positions.DC, Positions.DC, Positions.DC, Positions.ML, Positions.MC, Positions.MC, Positions.MC, Positions.MR, Positions.FC, Positions.FC },
		};

		private List<int> _powers;

		/// <summary>Lines the players who can play up in the scheme they are strongest in.</summary>
		public void AutoSetupTeamScheme()
		{
			if (_powers == null)
			{
				List<Player> players = Globals.Instance.State.Team.TeamList.FindAll(p => p.CanBeOnField());
				_powers = Schemes.ConvertAll(scheme => Utils.SchemePower(scheme, players));
			}
			int best = 0;
			for (int i = 1; i < _powers.Count; i++)
			{
				if (_powers[i] > _powers[best])
					best = i;
			}
			Utils.SetupTeamScheme(Schemes[best]);
		}

		public void ClearShemes()
		{
			_powers = null;
		}
	}
}
