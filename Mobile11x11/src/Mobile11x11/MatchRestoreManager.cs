using selrizo;

namespace Mobile11x11
{
	/// <summary>
	/// A PvP match the server says is still running at login: the line-up order to restore the
	/// builder from, and the last order sent after it.
	/// </summary>
	public class MatchRestoreManager
	{
		private MatchRestore _data;

		public void Init(MatchRestore data)
		{
			_data = data;
		}

		public bool RestoreMatchNow
		{
			get { return GetLineUpOrder != null; }
		}

		public PvPTimeOrder GetLineUpOrder
		{
			get { return GetOrder(o => o.state == PvPState.LINE_UP); }
		}

		public PvPTimeOrder SendOrder
		{
			get { return GetOrder(o => o.state > PvPState.LINE_UP); }
		}

		public void ClearData()
		{
			_data = null;
		}

		private PvPTimeOrder GetOrder(System.Predicate<StateTimeOrderPair> match)
		{
			if (_data == null)
				return null;
			StateTimeOrderPair pair = _data.time_orders.FindLast(match);
			return pair != null ? pair.time_order : null;
		}
	}
}
