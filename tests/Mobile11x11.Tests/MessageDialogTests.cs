/*
 * Opens a message dialog through Utils.ShowMessageDialog and checks it from start to finish. It
 * must be the dialog the UI root finds, and its label must show the English text for the
 * push_invite key. Clicking its one button must run the callback and, after a frame, remove the
 * dialog. EngineHost.Reset starts from an empty UI.
 */
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The UI framework as the game's message helper drives it.
    public class MessageDialogTests
    {
        [Fact]
        public void MessageDialogShowsTitleTextAndButtonAndTheButtonClosesItAndCallsBack()
        {
            EngineHost.Reset();
            bool called = false;
            MessageDialog dialog = Utils.ShowMessageDialog("attention", "push_invite", true, true, false, "ok", () => called = true);
            EngineHost.Frame();

            Assert.Same(dialog, SelravexUIRoot.Instance.GetModuleComponent<MessageDialog>());
            Assert.Equal("attention", dialog.Title);
            Assert.Equal("Your team is waiting for you: come back and play!", dialog.Label.text);
            DialogButton button = dialog.GetComponentInChildren<DialogButton>();
            Assert.Equal("ok", button.Label.Alias);

            UICamera.Click(button.Button.gameObject);
            EngineHost.Frame();

            Assert.True(called);
            Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<MessageDialog>());
        }
    }
}
