using UnityEngine;

/// <summary>
/// The parts of a table: the scroll view, and the table its rows are laid out in.
/// </summary>
public class BaseTableScript : MonoBehaviour
{
	public SelravexUIScrollView ScrollView;
	public UITable Table;
}
