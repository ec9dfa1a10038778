/*
 * Full-screen hall-of-fame dialog, mounted by name through Show. It builds its frame, sets the
 * title key and adds the hall-of-fame content. After that it keeps the content panel's clip
 * rectangle matched to the content widget whenever content is added or the screen is resized.
 */
using UnityEngine;
using Selravex.UI;

public class HallOfFameDialog : FullscreenDialog
{
    public static void Show()
    {
        SelravexUIRoot.Instance.Mount("hall_of_fame_dialog", null);
    }

    protected override void Awake()
    {
        base.Awake();

        CreateDialog();
        Title = "hall_of_fame_dialog_title";

        AddContent<HallOfFameContent>(GlobalVars.HallOfFameContentPath);
    }

    /// <summary>
    /// Flags the module as fullscreen before the base builds the dialog. It then switches the
    /// content panel to soft clipping with zero softness and zero offset, which gives hard edges.
    /// </summary>
    protected override void CreateDialog()
    {
        (Module as Module11x11).fullscreenModule = true;

        base.CreateDialog();

        dialogScript.ContentPanel.clipping = UIDrawCall.Clipping.SoftClip;
        dialogScript.ContentPanel.clipSoftness = Vector2.zero;
        dialogScript.ContentPanel.clipOffset = Vector2.zero;
    }

    protected override GameObject AddContent(string prefabPath)
    {
        base.AddContent(prefabPath);

        UpdateContentPanelClipping();

        return content;
    }

    protected override void OnScreenResize()
    {
        base.OnScreenResize();
        UpdateContentPanelClipping();
    }

    protected void UpdateContentPanelClipping()
    {
        // Does nothing until content has been added. Anchors are refreshed first so that the clip
        // region uses the widget's current position and size.
        if (contentWidget != null)
        {
            Utils.UpdateAnchors(gameObject);
            Vector3 localDialogPos = contentWidget.transform.localPosition;
            dialogScript.ContentPanel.baseClipRegion = new Vector4(localDialogPos.x, localDialogPos.y, contentWidget.width, contentWidget.height);
        }
    }
}
