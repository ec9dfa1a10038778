using Mobile11x11;

namespace Viewer
{
	/// <summary>
	/// The match viewer's scene controller: whether it plays a replay, and the players' state in
	/// the match it shows.
	/// </summary>
	public class ViewerController : MonoBehaviourSingleton<ViewerController>
	{
		public bool matchReplay;

		/// <summary>No player of the team stays substituted out once the match is left.</summary>
		public void ResetPlayersData()
		{
			foreach (Player player in Globals.Instance.State.Team.TeamList)
				player.SubstOut = 0;
		}
	}
}
