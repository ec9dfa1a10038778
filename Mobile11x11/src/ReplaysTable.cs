/// <summary>
/// A BaseTable listing replays. Init sets the row and header prefabs, row padding and scroll
/// margins, and turns sorting off. CreateCells lays out every row the same way, with header rows
/// getting header text keys instead of data cells. The selection is held in _selectedRow:
/// SelectFirst marks the first row, and OnRowClick moves the selection only once a row is already
/// selected.
/// </summary>
public class ReplaysTable : BaseTable
{
  private ReplayRow _selectedRow;
  public ReplayRow SelectedRow
  {
    get { return _selectedRow; }
  }

  protected override void Init()
  {
    Init(GlobalVars.ReplayRowPath, GlobalVars.TableHeaderPath, string.Empty);
    script.Table.padding = new UnityEngine.Vector2(0, 5);
    script.ScrollView.Top = script.ScrollView.Bottom = 150;
    sortingEnabled = false;
  }

  /// <summary>
  /// Each row is 25 + 100 + 400 + 400 + 350 + 350 + 25 = 1650 wide: spacer, shirt, opponent,
  /// tournament, score, date, spacer.
  /// </summary>
  protected override void CreateCells(BaseRow row, bool header)
  {
    row.AddSpace(25);

    var shirtCell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.ShirtCellPath, 100, null);

    if (!header)
    {
      // The cast relies on the ShirtCellPath prefab producing a ShirtCell; header rows use a
      // header cell and get empty text instead.
      ShirtCell c = (ShirtCell)shirtCell;
      c.DataType = ShirtCell.eDataType.REPLAY;
    }
    else
    {
      shirtCell.Data = string.Empty;
    }

    var curCell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 400, TextCell.CellType.ReplaysOpponentName);
    curCell.Align = CellDataAlign.Left;
    // The opponent column is the only one marked resizable.
    curCell.Resizable = true;

    if (header)
    {
    curCell.Data = "header_opponents";
    }

    curCell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 400, TextCell.CellType.ReplaysTournament);
    curCell.Align = CellDataAlign.Center;
    if (header)
    {
      curCell.Data = "header_tournament";
    }

    curCell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 350, TextCell.CellType.ReplaysMatchResult);
    curCell.Align = CellDataAlign.Center;
    if (header)
    {
      curCell.Data = "header_scores";
    }

    curCell = row.AddCell(header ? GlobalVars.HeaderCellPath : GlobalVars.TextCellPath, 350, TextCell.CellType.ReplaysDate);
    curCell.Align = CellDataAlign.Center;
    if (header)
    {
      curCell.Data = "header_date";
    }

    row.AddSpace(25);
  }

  protected override void OnRowClick(UnityEngine.GameObject row)
  {
    // While nothing is selected, clicks are ignored; SelectFirst is what sets the first selection.
    if (_selectedRow != null)
    {
      _selectedRow.Selected = false;
      _selectedRow = row.GetComponent<ReplayRow>();
      _selectedRow.Selected = true;
    }
   
  }

  public void SelectFirst()
  {
    // On an empty table the current selection is left as it was.
    if (rows.Count > 0)
    {
      _selectedRow = rows[0] as ReplayRow;
      _selectedRow.Selected = true;
    }
  }
}
