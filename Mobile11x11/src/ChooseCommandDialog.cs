using Mobile11x11;

/// <summary>
/// A new account's first step: the team's name and country, sent to the server; the dialog
/// closes once the server has taken them.
/// </summary>
public class ChooseCommandDialog : MainDialog
{
	private ChooseCommandContent _content;

	public static ChooseCommandDialog Show()
	{
		return SelravexUIRoot.Instance.Mount<ChooseCommandDialog>("choose_command_dialog");
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		Title = "choose_command_title";
		_content = AddContent<ChooseCommandContent>(GlobalVars.ChooseCommandContentPath);
		DialogButton button = Utils.CreateDialogButton();
		button.Type = ButtonType.DialogGreen;
		button.Label.Alias = "ok";
		button.CloseDialogOnClick = false;
		EventDelegate.Add(button.Button.onClick, OnOkClick);
		AddButtons(button);
		SetContentPad(50, 50, 50, 50);
		EventManager.Instance.addEventListener(InGameEvent.SFS_CHANGE_NAME_OK, OnNameTaken);
	}

	/// <summary>A blank name is not sent.</summary>
	private void OnOkClick()
	{
		string name = _content.GetCommandName();
		if (name != null)
		{
			SFSllxll.Instance.UpdateCommonInfo(name, _content.CurrentCountryID);
		}
	}

	private void OnNameTaken(ExtentionBehaviour.CallEventArgs args)
	{
		DestroyDialog();
	}

	protected override void OnDestroy()
	{
		EventManager.Instance.removeEventListener(InGameEvent.SFS_CHANGE_NAME_OK, OnNameTaken);
		base.OnDestroy();
	}
}
