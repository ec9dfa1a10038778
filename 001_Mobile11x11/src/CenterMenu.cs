using Mobile11x11;
using UnityEngine;

/// <summary>
/// The club's buildings on the main screen: the one selected shows its menu.
/// </summary>
public class CenterMenu : MonoBehaviourSingleton<CenterMenu>
{
	public Building SelectedBuilding { get; private set; }
	public bool ShowInfo { get; private set; }

	public void SelectBuilding(Building building, bool showInfo = true)
	{
		SelectedBuilding = building;
		ShowInfo = showInfo && building != null;
	}

	public void unselectBuilding()
	{
		SelectBuilding(null);
	}
}
