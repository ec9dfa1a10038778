/*
 * Modal dialog for changing one member's role. Show mounts it and hands over the member's row, and
 * Awake builds the role picker and a green save button. OnSave sends the role only when it differs
 * from the current one. It then writes the role into the row's data and repaints that row.
 */
using UnityEngine;
using Mobile11x11;
public class AllianceSelectRoleDialog : MainDialog
{
    private AllianceSelectRoleContent _content;
    public static void Show(AllianceUserCell cell)
    {
        var dlg = SelravexUIRoot.Instance.Mount<AllianceSelectRoleDialog>("alliance_select_role_dialog");
        // Mount can return null, and then no dialog is initialised.
        if (dlg != null)
        {
            dlg.Init(cell);
        }
    }
    protected override void Awake()
    {
        base.Awake();
        CreateDialog();
        Title = "select_role_title";
        _content = this.AddContent<AllianceSelectRoleContent>(GlobalVars.AllianceSelectRoleContentPath);
        SetContentPad(60, 60, 60, 60);
        var saveButton = Utils.CreateDialogButton();
        saveButton.Type = ButtonType.DialogGreen;
        EventDelegate.Add(saveButton.Button.onClick, OnSave);
        saveButton.Label.Alias = "save";
        DialogButton[] buttons = new DialogButton[] { saveButton };
        AddButtons(buttons);
        ButtonsPadBottom = 35;
    }
    private void Init(AllianceUserCell cell)
    {
        _content.Data = cell;
    }
    private void OnSave()
    {
        // Picking the role the member already has sends nothing and leaves the row as it is.
        if (_content.Data.Data.Role != _content.SelectedRole)
        {
            Globals.Instance.State.Alliance.UpdateRole(_content.Data.Data.PlayerId, _content.SelectedRole);
            _content.Data.Data.Role = _content.SelectedRole;
            _content.Data.UpdateData();
        }
    }
}
