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
}
