/*
 * Shows two teams' names and shirts at a given width. The data comes either from the game's global
 * state for the current match, or from a replay's two team records. Both public Init overloads
 * funnel into the private one, which stores the names and sets the kits. UpdateNames writes the
 * stored names into the labels and can be called again later.
 */
using Mobile11x11;
using Selravex.UI;
using UnityEngine;
using ViewerReplay;

/// <summary>The two sides' names and kits above a match's statistics, the player's first.</summary>
public class TeamsInfo : MonoBehaviour
{
	public UIWidget Widget;
	public SelravexUILabel HomeName;
	public SelravexUILabel OpponentName;
	public BigShirt HomeShirt;
	public BigShirt OpponentShirt;

	private string _homeName;
	private string _opponentName;

	/// <summary>The match being played.</summary>
	public void Init(int width)
	{
		TeamInfo opponent = Globals.Instance.State.CurrentMatch.Opponent;
		Init(Globals.Instance.State.Team.UIName, Globals.Instance.State.Team.Kit, opponent.UIName, opponent.Kit, width);
	}

	public void Init(TeamForReplay player, TeamForReplay opponent, int width)
	{
		// Replay names pass through Utils.GetNameWithPlayerCheck, while the live match's UIName is
		// used as it is.
		Init(Utils.GetNameWithPlayerCheck(player.TeamName), player.KitInfo, Utils.GetNameWithPlayerCheck(opponent.TeamName), opponent.KitInfo, width);
	}

	private void Init(string homeName, KitInfo homeKit, string opponentName, KitInfo opponentKit, int width)
	{
		Widget.width = width;
		_homeName = homeName;
		_opponentName = opponentName;
		HomeShirt.KitInfo = homeKit;
		OpponentShirt.KitInfo = opponentKit;
		UpdateNames();
	}

	public void UpdateNames()
	{
		HomeName.text = _homeName;
		OpponentName.text = _opponentName;
	}
}
