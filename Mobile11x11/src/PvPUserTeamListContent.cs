/*
 * Builds the opponent's player grid from the received kickers and shirt, and calls back once
 * loading ends.
 */
using System;
using Mobile11x11;
using UnityEngine;

public class PvPUserTeamListContent : MonoBehaviour
{
	public PlayersGrid  playerGrid;

    internal void Init(selrizo.OpponentTeamInfo info, Action onLoadFinish)
	{   
        playerGrid.CreateGrid(new PlayerList(info.kickers, info.tshirt, true), eGameState.E_TEAM_BUILDER, false, onLoadFinish);
        // The grid's panel is drawn one depth above the enclosing panel.
        playerGrid.ScrollView.panel.depth = base.GetComponentInParent<UIPanel>().depth + 1;
        playerGrid.Script.Grid.repositionNow = true;
    }

	private void OnEnable()
	{
		// On each enable, every cell refreshes its perks and the scroll mover's collider is
		// resized to the mover; nothing happens before the grid has cells.
		if (playerGrid != null && playerGrid.Cells != null)
		{
			foreach (PlayersGridCell current in playerGrid.Cells)
			{
				current.UpdatePerks(1);
			}
			playerGrid.Script.ScrollViewMover.GetComponent<BoxCollider>().size = playerGrid.Script.ScrollViewMover.localSize;
		}
	}
}
