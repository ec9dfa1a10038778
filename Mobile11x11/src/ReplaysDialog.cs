/*
 * Show mounts the dialog; Awake builds the frame, sets the "replays" title and adds
 * ReplaysDialogContent as its body.
 */
using UnityEngine;

public class ReplaysDialog : MainDialog
{
  protected override void Awake()
  {
    base.Awake();

    CreateDialog();
    Title = "replays";

    this.AddContent<ReplaysDialogContent>(GlobalVars.ReplaysDialogContentPath);
    SetContentPad(0, 0, 30, 30);
  }

  public static ReplaysDialog Show()
  {
    return SelravexUIRoot.Instance.Mount<ReplaysDialog>("replays_dialog");
  }
}
