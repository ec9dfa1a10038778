using System;
using Mobile11x11;
using UnityEngine;

/// <summary>
/// A team's squad as rows of name and level. A row opens the player's profile: the builder's own
/// for the player's team until it is ready for a PvP match, the read-only one otherwise.
/// </summary>
public class MatchTeamTable : BaseTable
{
	public enum Type
	{
		Player,
		Opponent
	}

	[NonSerialized]
	public Type TableType;
	[NonSerialized]
	public bool ReadyToPVP;

	protected override void Init()
	{
		Init(GlobalVars.MatchPlayerRowPath, null, string.Empty);
		sortingEnabled = false;
	}

	protected override void CreateCells(BaseRow row, bool header)
	{
		row.AddCell(GlobalVars.PlayerNameCellPath, 400, null).Align = CellDataAlign.Left;
		row.AddCell(GlobalVars.PlayerLevelCellPath, 100, null).Align = CellDataAlign.Center;
	}

	public void CreateTable(PlayerList players)
	{
		CreateTable(players, -1);
	}

	protected override void OnRowClick(GameObject row)
	{
		Player player = (Player)row.GetComponent<BaseRow>().Data;
		PlayerProfileDialog.Show(TableType == Type.Player && !ReadyToPVP ? PlayerProfileContent.ProfileType.Builder : PlayerProfileContent.ProfileType.Opponent, player);
	}

	/// <summary>Hides the rows of players the filter leaves out.</summary>
	public void ApplyFilter(FilterType filterType)
	{
		foreach (BaseRow row in rows)
			row.gameObject.SetActive(Utils.CheckPlayerPosition((Player)row.Data, filterType));
		script.Table.Reposition();
	}

	public void CustomSort(Func<BaseRow, BaseRow, int> comparer)
	{
		rows.Sort((a, b) => comparer(a, b));
		for (int i = 0; i < rows.Count; i++)
			rows[i].transform.SetSiblingIndex(i);
		script.Table.Reposition();
	}
}
