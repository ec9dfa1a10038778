using Mobile11x11;

/// <summary>
/// The squad: the team's players in the players grid; a card opens the player's profile and its
/// button trains him.
/// </summary>
public class PlayerListDialog : MainDialog
{
	public static PlayerListDialog Show()
	{
		return SelravexUIRoot.Instance.Mount<PlayerListDialog>("player_list_dialog");
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		Title = "menu_team";
		PlayersGrid grid = NGUITools.AddChild<PlayersGrid>(dlgScript.ContentPanel.gameObject);
		_content = grid.gameObject;
		grid.CreateGrid(Globals.Instance.State.Team.TeamList, eGameState.E_PLAYER_LIST);
	}
}
