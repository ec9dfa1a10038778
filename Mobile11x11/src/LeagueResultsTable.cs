/*
 * Table of league match results, built on BaseTable. Header and data rows share one column layout:
 * tour number, opponent name, score and points, with 25-unit spacers on both sides. Sorting is
 * switched off and the scroll view is inset by 200 at the top and at the bottom.
 */
using Mobile11x11;

public class LeagueResultsTable : BaseTable
{
	protected override void Init()
	{
		// Passes the row and header prefab paths and an empty string as the third argument.
		Init(GlobalVars.TableRowPath, GlobalVars.TableHeaderPath, string.Empty);
		script.ScrollView.Bottom = 200;
		script.ScrollView.Top = 200;
		sortingEnabled = false;
	}

	/// <summary>
	/// Called for both the header row and each data row, so the widths stay aligned. The widths are
	/// 25 + 200 + 500 + 200 + 200 + 25 = 1150, and only the opponent column is resizable.
	/// </summary>
	protected override void CreateCells(BaseRow row, bool header)
	{
		row.AddSpace(25);

		BaseCell cell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 200, TextCell.CellType.LeagueTourNumber);
		cell.Align = CellDataAlign.Left;
		if (header)
		{
			cell.Data = "header_tour";
			// The cast holds because header rows are created from HeaderCellPath. Each header cell
			// gets a localization key as its data and a 48-point title.
			HeaderCell hc = (HeaderCell) cell;
			hc.Title.fontSize = 48;
		}

		cell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 500, TextCell.CellType.LeagueOpponentName);
		cell.Align = CellDataAlign.Left;
		cell.Resizable = true;
		if (header)
		{
			cell.Data = "header_opponents";
			HeaderCell hc = (HeaderCell) cell;
			hc.Title.fontSize = 48;
		}

		cell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 200, TextCell.CellType.LeagueMatchResult);
		cell.Align = CellDataAlign.Center;
		if (header)
		{
			cell.Data = "header_scores";
			HeaderCell hc = (HeaderCell) cell;
			hc.Title.fontSize = 48;
		}

		cell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 200, TextCell.CellType.LeaguePoints);
		cell.Align = CellDataAlign.Center;
		if (header)
		{
			cell.Data = "header_points_small";
			HeaderCell hc = (HeaderCell) cell;
			hc.Title.fontSize = 48;
		}

		row.AddSpace(25);
	}
}
