/// <summary>
/// Horizontal alignment choices for a cell's content: left, centre or right.
/// </summary>
public enum CellDataAlign
{
	Left,
	Center,
	Right
}
