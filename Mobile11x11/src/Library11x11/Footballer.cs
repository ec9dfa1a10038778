using System.Collections.Generic;

namespace Library11x11
{
	public class Footballer
	{
		public int Number { get; set; }
	}

	/// <summary>
	/// The line-up handed to a match: the first team, the substitutes and the set-piece takers.
	/// </summary>
	public class Order
	{
		public List<Footballer> FirstTeam = new List<Footballer>();
		public List<Footballer> Substitutes = new List<Footballer>();
		public List<Footballer> PenaltyList = new List<Footballer>();
		public Footballer LeftFreekick;
		public Footballer RightFreekick;
		public Footballer LeftCorner;
		public Footballer RightCorner;
	}

	// The three tactic settings share one number range: general tactics up to 500, attack
	// styles up to 800, tackling styles above that.
	public enum GeneralTactic
	{
		E_AllInDefence = 100,
		E_Defence = 200,
		E_Normal = 300,
		E_Attack = 400,
		E_AllInAttack = 500,
	}

	public enum AttackStyle
	{
		E_BallControl = 600,
		E_Balance = 700,
		E_Direct = 800,
	}

	public enum TacklingStyle
	{
		E_Careful = 900,
		E_Balance = 1000,
		E_Pressing = 1100,
	}

	public class Tactic
	{
		public GeneralTactic GeneralTactic = GeneralTactic.E_Normal;
		public AttackStyle AttackStyle = AttackStyle.E_Balance;
		public TacklingStyle TacklingStyle = TacklingStyle.E_Balance;
	}
}
