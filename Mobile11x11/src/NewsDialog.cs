/*
 * Shows news items one at a time in a dialog whose title, buttons and padding come from each item.
 * Show mounts the dialog and Init fills it in. For an image item that is not yet loaded, a
 * coroutine polls until it is ready. Closing the dialog asks the news manager for the next item
 * and shows it, which chains items until none are left.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mobile11x11;
using Selravex.UI;

public class NewsDialog : MainDialog
{
    /// <summary>
    /// Init runs only when Mount returns a dialog; a null result is ignored.
    /// </summary>
    public static void Show (NewsItem item)
    {
        NewsDialog dlg = SelravexUIRoot.Instance.Mount<NewsDialog>("news_dialog");
        if (dlg != null) {
            dlg.Init (item);
        }
    }

    private NewsContent newsContent;
    
    protected override void Awake ()
    {
        base.Awake ();
        
        CreateDialog ();

        newsContent = AddContent<NewsContent> (GlobalVars.NewsContentPath);
        openSound = GlobalVars.SoundButtonClick;
        ShowCloseButton (false);
    }

    private void Init (NewsItem item)
    {
        Title = item.Title;

        List<DialogButton> buttons = new List<DialogButton> ();

        // Each item button gets its colour and label from the data, and an action chosen by its
        // type; other button types get no click handler.
        foreach (var b in item.Buttons) {
            DialogButton button = Utils.CreateDialogButton();
            button.Type = b.Color;
            button.Label.Alias = b.Alias;
            switch (b.Type) {
            case NewsBthType.Url:
                // Copies the path into a local so each closure keeps its own button's value.
                string url = b.Path;
                EventDelegate.Add(button.Button.onClick, () => {
                    Application.OpenURL(url);
                });
                break;
            case NewsBthType.In_game:
                string path = b.Path;
                EventDelegate.Add(button.Button.onClick, () => {
                    Utils.GoToGameSection(path);
                });
                break;
            }
            buttons.Add(button);
        }

        // The button row and its spacing are set only when the item defines at least one button.
        if (buttons.Count > 0) {
            AddButtons(buttons.ToArray());
            (dlgScript as BaseDialogScript).ButtonsTable.padding.x = 25;
        }

        newsContent.Init (item);
        switch (item.Type) {
        case NewsType.Image:
            // The negative third padding value pulls the image content into the area taken by that
            // side's padding.
            SetContentPad(0, 0, -200, 0);
            // A texture that is already loaded is shown at once, with the dialog background sprite
            // hidden so the image replaces it.
            if (item.Ready && item.Texture != null) {
                (dlgScript as BaseDialogScript).SpriteBg.gameObject.SetActive(false);
                newsContent.UpdateTexure();
            } else {
                // Otherwise a preloader covers the content while CheckImage waits for the
                // download.
                ShowContentPreloader();
                StartCoroutine(CheckImage(item));
            }
            break;
        case NewsType.TextCenter:
        case NewsType.TextLeft:
            SetContentPad(60, 60, 30, 40);
            break;
        }
    }

    /// <summary>
    /// Closing one news dialog mounts the next item straight away, so a queue of N items appears as
    /// N dialogs in sequence.
    /// </summary>
    public override void DestroyDialog (GameObject go = null)
    {
        base.DestroyDialog (null);
        NewsItem item = Globals.Instance.State.NewsMgr.GetNextNews ();
        if (item != null) {
            Show (item);
        }
    }

    /// <summary>
    /// Checks once per frame, at end of frame, until the item reports Ready. A ready item with a
    /// texture is shown and the preloader is hidden. A ready item without a texture closes the
    /// dialog, which through DestroyDialog moves on to the next news item.
    /// </summary>
    private IEnumerator CheckImage (NewsItem item)
    {
        while (true) {
            yield return new WaitForEndOfFrame();
            if (item.Ready) {
                if (item.Texture != null) {
                    newsContent.Init (item);
                    (dlgScript as BaseDialogScript).SpriteBg.gameObject.SetActive(false);
                    newsContent.UpdateTexure();
                    HideContentPreloader();
                } else {
                    DestroyDialog();
                }

                yield break;
            }
        }
    }
}
