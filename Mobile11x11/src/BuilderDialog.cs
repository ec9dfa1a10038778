/*
 * Mounts the fullscreen builder dialog and relays its lifecycle to one BuilderContent child. Show
 * mounts the dialog and records which game state it serves. Awake creates the content and links it
 * back to the dialog. Resize, back and close calls are forwarded to that content.
 */
using UnityEngine;

public class BuilderDialog : FullscreenContentDialog
{
    private BuilderContent _content;
    [System.NonSerialized]
    public eGameState BuilderType;

    public static BuilderDialog Show(eGameState type)
    {
        UIRoot11x11.MountingInProcess = false;
        BuilderDialog dialog = SelravexUIRoot.Instance.Mount<BuilderDialog>("builder_dialog");
        // BuilderType is assigned only after Mount returns.
        dialog.BuilderType = type;
        return dialog;
    }

    public void Close()
    {
        _content.OnCloseClick();
    }

    protected override void Awake()
    {
        base.Awake();

        CreateDialog();

        _content = AddContent<BuilderContent>(
                        GlobalVars.BuilderContentPath);
        _content.Dialog = this;
    }

    protected override void OnScreenResize()
    {
        base.OnScreenResize();

        // _content is assigned only in Awake, so a resize arriving before then is skipped.
        if (_content != null)
        {
            _content.OnScreenResize();
        }
    }

    public override void GoBack()
    {
        // When CloseOnBack is false, back does nothing; otherwise the content decides how to
        // handle it.
        if (CloseOnBack)
        {
            _content.OnBackClick();
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // hack to prevent tutorial ignoring popup because it shows before popup switched
        if (BuilderType != eGameState.E_TEAM_SUBSTITUTION)
        {
            MonoBehaviourSingleton<TutorialController>.Instance.OnTrigger(eTutorTrigger.BUILDER_OPEN);
        }
    }
}
