using UnityEngine;

/// <summary>
/// Marks where a content's button goes: CreateButton puts a new dialog button there, width wide
/// when a width is set.
/// </summary>
public class DialogButtonCreator : MonoBehaviour
{
	public int width;

	public DialogButton CreateButton()
	{
		DialogButton button = Utils.CreateDialogButton();
		button.transform.SetParent(transform, false);
		if (width > 0)
		{
			button.Width = width;
		}
		return button;
	}
}
