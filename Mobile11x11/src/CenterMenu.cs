/*
 * Puts one button on the menu for each of the club's buildings. When a building is selected, the
 * action buttons are replaced with those listed for its type in Offers. Building buttons are made
 * once in Start and kept. Only action buttons are tracked in _buttons and destroyed on each
 * selection, so selecting null or a type without offers leaves none. Press maps each action to the
 * dialog or game section it opens.
 */
using Mobile11x11;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The club's buildings on the main screen: pressing one selects it, and the selected one
/// offers the actions its kind of building has (BuildingButtonType).
/// </summary>
public class CenterMenu : MonoBehaviourSingleton<CenterMenu>
{
	private static readonly Dictionary<eBuildingType, BuildingButtonType[]> Offers = new Dictionary<eBuildingType, BuildingButtonType[]>
	{
		{ eBuildingType.OFFICE, new[] { BuildingButtonType.Transfer, BuildingButtonType.Specialists } },
		{ eBuildingType.TRAINING_FIELD, new[] { BuildingButtonType.MasterClass } },
		{ eBuildingType.GUILD_HOUSE, new[] { BuildingButtonType.MyGuild } },
		{ eBuildingType.HALL_OF_FAME, new[] { BuildingButtonType.HallOfFame } },
	};

	private readonly List<GameObject> _buttons = new List<GameObject>();

	public Building SelectedBuilding { get; private set; }
	public bool ShowInfo { get; private set; }

	public CenterMenu() : base(false)
	{
	}

	private void Start()
	{
		foreach (Building building in Globals.Instance.State.Buildings)
		{
			Building selected = building;
			// Names follow the enum: an OFFICE building gives "Building_OFFICE", and its actions
			// give "Button_Transfer" and "Button_Specialists".
			AddButton("Building_" + building.Type, () => SelectBuilding(selected));
		}
	}

	public void SelectBuilding(Building building, bool showInfo = true)
	{
		SelectedBuilding = building;
		// ShowInfo is never true without a building, so unselectBuilding always clears it despite
		// the default of true.
		ShowInfo = showInfo && building != null;
		// Only the previous action buttons are destroyed; the building buttons made in Start are
		// not in this list.
		_buttons.ForEach(Destroy);
		_buttons.Clear();
		BuildingButtonType[] offers;
		if (building != null && Offers.TryGetValue(building.Type, out offers))
		{
			foreach (BuildingButtonType offer in offers)
			{
				BuildingButtonType pressed = offer;
				_buttons.Add(AddButton("Button_" + offer, () => Press(pressed)));
			}
		}
	}

	public void unselectBuilding()
	{
		SelectBuilding(null);
	}

	public void Press(BuildingButtonType button)
	{
		// A value with no case here does nothing.
		switch (button)
		{
			case BuildingButtonType.Transfer: Utils.GoToTransfer(); break;
			case BuildingButtonType.Specialists: SpecialistsDialog.Show(); break;
			case BuildingButtonType.MasterClass: MasterClassDialog.Show(); break;
			case BuildingButtonType.MyGuild: Utils.GoToGameSection("UNION"); break;
			case BuildingButtonType.HallOfFame: HallOfFameDialog.Show(); break;
		}
	}

	private GameObject AddButton(string name, EventDelegate.Callback onClick)
	{
		GameObject button = new GameObject(name);
		// Passing false keeps the new object's local position, rotation and scale as created,
		// rather than preserving a world placement.
		button.transform.SetParent(transform, false);
		button.AddComponent<UIButton>().onClick.Add(new EventDelegate(onClick));
		return button;
	}
}
