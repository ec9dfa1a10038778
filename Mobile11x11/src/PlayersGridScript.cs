using Selravex.UI;
using System;
using UnityEngine;

/// <summary>
/// A players grid's parts: the grid of cells in its scroll view, the widget that sizes the
/// scroll view, and the filter bar above.
/// </summary>
public class PlayersGridScript : MonoBehaviour
{
	public UIGrid Grid;
	public SelravexUIScrollView ScrollView;
	public UIWidget ScrollViewMover;
	public PlayersGridFilter GridFilter;

	/// <summary>The grid lays its cells out three to a line.</summary>
	private void Awake()
	{
		Grid.maxPerLine = 3;
	}
}

/// <summary>
/// The filter bar of a grid: one tab for each filter of its group; choosing one filters the
/// grid.
/// </summary>
public class PlayersGridFilter : MonoBehaviour
{
	public TabFilter Tabs;
	public UIWidget Widget;
	public bool LastButtonHasBevel;

	public void Init(FilterGroup group, PlayersGrid grid)
	{
		Init(group, grid.ApplyFilter);
	}

	public void Init(FilterGroup group, Action<FilterType> onFilter)
	{
		FilterType[] types = group == FilterGroup.Players ? new[] { FilterType.eAll, FilterType.eGk, FilterType.eDefence, FilterType.eMidfield, FilterType.eAttack }
			: group == FilterGroup.Quests ? new[] { FilterType.eAllQuests, FilterType.eDailyQuests, FilterType.eAchievements }
			: new[] { FilterType.eTable, FilterType.eResults, FilterType.eFixtures };
		for (int i = 0; i < types.Length; i++)
			Tabs.AddButton(types[i], i == 0, "filter_" + types[i].ToString().Substring(1).ToLowerInvariant());
		Tabs.OnButtonSelected = type => onFilter((FilterType)type);
		UpdateSize();
	}

	/// <summary>The tabs share the bar's width.</summary>
	public void UpdateSize()
	{
		UIGrid grid = Tabs.GetComponent<UIGrid>();
		if (grid == null)
			return;
		grid.cellWidth = Widget.width / Mathf.Max(1, Tabs.transform.childCount);
		grid.Reposition();
	}
}

/// <summary>
/// The shirt of a player cell, which the team builder lets the player press to move the
/// player onto or off the field.
/// </summary>
public class ShirtInteraction : MonoBehaviour
{
	public static event Action<PlayersGridCell> ShirtPressed;

	public PlayersGridCell Cell;
	public GameObject Shirt;

	private void OnClick()
	{
		if (enabled && ShirtPressed != null)
			ShirtPressed(Cell);
	}
}
