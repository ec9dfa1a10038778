using Selravex.UI;
using UnityEngine;

/// <summary>
/// A dialog with a title, a message and buttons.
/// </summary>
public class MessageDialog : MainDialog
{
	public SelravexUILabel Label;
	/// <summary>The atlas of the symbols a message may show.</summary>
	public Object CommonAtlas;

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		Label.transform.SetParent(dlgScript.ContentPanel.transform, false);
		Label.overflowMethod = UILabel.Overflow.ResizeHeight;
		Label.width = 1000;
		_content = Label.gameObject;
	}

	/// <summary>
	/// Mounts a message dialog of type T with a title and a localized message, with an OK button
	/// doing onOk and, when cancelAlias is given, a cancel button.
	/// </summary>
	protected static T Show<T>(string name, string title, string alias, string okAlias, System.Action onOk, string cancelAlias = null) where T : MessageDialog
	{
		T dialog = SelravexUIRoot.Instance.Mount<T>(name);
		if (dialog == null)
			return null;
		dialog.Title = title;
		dialog.Label.Type = SelravexUILabel.Types.Localized;
		dialog.Label.Alias = alias;
		DialogButton ok = Utils.CreateDialogButton();
		ok.Type = ButtonType.DialogGreen;
		ok.Label.Alias = okAlias;
		ok.name = okAlias;
		if (onOk != null)
			EventDelegate.Add(ok.Button.onClick, () => onOk());
		if (cancelAlias == null)
		{
			dialog.AddButtons(ok);
			return dialog;
		}
		DialogButton cancel = Utils.CreateDialogButton();
		cancel.Type = ButtonType.DialogBlue;
		cancel.Label.Alias = cancelAlias;
		cancel.name = cancelAlias;
		dialog.AddButtons(ok, cancel);
		return dialog;
	}
}
