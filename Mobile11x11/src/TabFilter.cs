/*
 * Builds a row of filter tab buttons keyed by enum value and keeps the selection exclusive once a
 * choice is made. AddButton creates each button from a prefab and hooks its click to OnSelect. A
 * click looks up the button's enum and selects it, clears every other button, and raises
 * OnButtonSelected.
 */
using UnityEngine;
using Mobile11x11;

using System;
using System.Collections.Generic;

public class TabFilter : MonoBehaviour
{
    Dictionary<Enum, TabFilterButton> Buttons = new Dictionary<Enum, TabFilterButton>();

    private Enum CurrentSelected;

    public Action<Enum> OnButtonSelected;

	// Use this for initialization
	void Start()
	{
	}

	public TabFilterButton AddButton(Enum buttonType, bool isSelected, string alias)
    {                        
		TabFilterButton btn = Selravex.SelravexUtils.AddChild<TabFilterButton>(gameObject, GlobalVars.AllianceGridFilterButton);    

        btn.ButtonType = buttonType;
        btn.Select = isSelected;
        btn.EventListener.onClick += OnSelect;           
        btn.Label.Alias = alias;
        
        // Dictionary.Add throws on a duplicate key, so each enum value can be added only once.
        Buttons.Add(buttonType, btn);

        // AddButton does not clear other buttons, so two buttons added as selected both show as
        // selected and CurrentSelected holds the later one.
        if (isSelected) CurrentSelected = buttonType;

        return btn;
    }

    public void OnSelect(GameObject go)
    {
        var button = go.GetComponent<TabFilterButton>();

        if (button != null)
        {    
			OnSelect(button.ButtonType, true);
        }
    }

    public void OnSelect(Enum type, bool withSound = false)
    {
        foreach(var pair in Buttons)
        {
            // Equals compares both the enum type and its value; a type that has no button clears
            // every button and raises no callback.
            if (pair.Key.Equals(type))
            {       
                pair.Value.Select = true;
                CurrentSelected = pair.Value.ButtonType;

                if (OnButtonSelected != null)
                {
                    OnButtonSelected(type);
                }
            }
            else
            {
                pair.Value.Select = false;
            }
        }
    }
}
