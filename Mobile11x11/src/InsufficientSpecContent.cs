/*
 * Fills the insufficient-specialist panel for one specialist type: the name, description, count
 * caption and icon, plus the staff level as the count. SetType must be called before Start runs,
 * because Start reads the stored type only once. For non-medical types it also shows the
 * office-required note when the office building is at level 0.
 */
using System;
using Mobile11x11;
using Selravex.UI;
using UnityEngine;
using selrizo;
using Building = Mobile11x11.Building;

public class InsufficientSpecContent : MonoBehaviour
{
	[SerializeField]
	private SelravexUILabel _specCountLabel;
	
	[SerializeField]
	private SelravexUILabel _specCount;
	
	[SerializeField]
	private SelravexUILabel _specName;
	
	[SerializeField]
	private SelravexUILabel _specDescription;
	
	[SerializeField]
	private SelravexUILabel _officeRequiredLabel;
	
	[SerializeField]
	private SelravexUISprite _image;

	[SerializeField]
	private UITable _countLabelsTable;

	private SpecialistType _type;

	public void SetType(SpecialistType type)
	{
		_type = type;
	}

	private void Start()
	{
		int specCount = 0;
		string empty = string.Empty;
		string empty2 = string.Empty;
		string empty3 = string.Empty;
		string empty4 = string.Empty;
		// A type with no case here leaves all four keys empty and the count at 0.
		switch (_type)
		{
		case SpecialistType.BUILDER:
			specCount = Globals.Instance.State.Staff.Builders.Level;
			empty2 = "builder";
			empty = "builder_description";
			empty3 = "builders_count";
			empty4 = "builder";
			break;
		case SpecialistType.COACH:
			specCount = Globals.Instance.State.Staff.Coaches.Level;
			empty2 = "coach";
			empty = "coach_description";
			empty3 = "coaches_count";
			empty4 = "coach";
			break;
		case SpecialistType.SCOUT:
			specCount = Globals.Instance.State.Staff.Scouts.Level;
			empty2 = "scout";
			empty = "scout_description";
			empty3 = "scouts_count";
			empty4 = "scout";
			break;
		case SpecialistType.VETERAN:
			specCount = Globals.Instance.State.Staff.Veterans.Level;
			empty2 = "veteran";
			empty = "veteran_description";
			empty3 = "veterans_count";
			empty4 = "veteran";
			break;
		case SpecialistType.DOCTOR:
			specCount = Globals.Instance.State.Staff.Doctors.Level;
			empty2 = "doctor";
			empty = "doctor_description";
			empty3 = "doctors_count";
			empty4 = "doctor";
			break;
		case SpecialistType.SURGEON:
			specCount = Globals.Instance.State.Staff.Surgeons.Level;
			empty2 = "surgeon";
			empty = "surgeon_description";
			empty3 = "surgeons_count";
			empty4 = "surgeon";
			break;
		}
		_specName.Alias = empty2;
		_specDescription.Alias = empty;
		_specCountLabel.Alias = empty3;
		_specCount.text = specCount.ToString();
		// The count text has just changed width, so the table is laid out again to keep the
		// caption and the number aligned.
		_countLabelsTable.Reposition();
		_image.spriteName = empty4;
		// Doctors and surgeons skip the office check, so their office-required label keeps its
		// existing active state.
		if (_type != SpecialistType.DOCTOR && _type != SpecialistType.SURGEON)
		{
			Building building = Globals.Instance.State.Buildings.Find((Building b) => b.Type == eBuildingType.OFFICE);
			// The note shows only while the office is unbuilt (level 0) and is hidden at any
			// higher level.
			_officeRequiredLabel.gameObject.SetActive(building.Level == 0u);
		}
	}
}
