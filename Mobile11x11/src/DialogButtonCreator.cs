using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks where a content's button goes: CreateButton puts a new dialog button there, width wide
/// when a width is set, answering the clicks the content's prefab sets here.
/// </summary>
public class DialogButtonCreator : MonoBehaviour
{
	public int width;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public DialogButton CreateButton()
	{
		DialogButton button = Utils.CreateDialogButton();
		button.transform.SetParent(transform, false);
		button.Button.onClick.AddRange(onClick);
		if (width > 0)
		{
			button.Width = width;
		}
		return button;
	}
}
