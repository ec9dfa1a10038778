/*
 * Shows a message dialog with a title, a message and either one button or a cancel and OK pair.
 * Labels set through SetButtonLabel apply only to the next Show, which then clears them. Without
 * them, Show falls back to the localized "ok" and "cancel" texts.
 */
using System;
using Selravex.UI;

/// <summary>
/// The device's own dialog, for when the game cannot show one of its own; here it is shown as a
/// message dialog. SetButtonLabel names the buttons of the next Show.
/// </summary>
public static class PlatformDialog
{
	public enum Type
	{
		OK,
		OK_CANCEL,
		SINGLE_BUTTON,
		Yes
	}

	/// <summary>
	/// Stays null unless SetButtonLabel runs. Show reads it once, then resets it.
	/// </summary>
	private static string _okLabel;
	private static string _cancelLabel;

	public static void SetButtonLabel(string ok)
	{
		_okLabel = ok;
	}

	public static void SetButtonLabel(string ok, string cancel)
	{
		_okLabel = ok;
		_cancelLabel = cancel;
	}

	public static void Show(string title, string message, Type type, Action onOk)
	{
		Show(title, message, type, onOk, null);
	}

	public static void Show(string title, string message, Type type, Action onOk, Action onCancel)
	{
		UIRoot11x11.MountingInProcess = false;
		MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
		dialog.TitleText = title;
		dialog.Label.Type = SelravexUILabel.Types.Standard;
		dialog.Label.text = message;
		dialog.ShowCloseButton(false);
		dialog.CloseOnBack = false;
		DialogButton ok = Button(_okLabel ?? Localization.Get("ok").String, ButtonType.DialogGreen, onOk);
		// Only OK_CANCEL gets a second button. OK, SINGLE_BUTTON and Yes all show the single OK
		// button.
		if (type == Type.OK_CANCEL)
		{
			// Cancel goes first, OK second.
			dialog.AddButtons(Button(_cancelLabel ?? Localization.Get("cancel").String, ButtonType.DialogBlue, onCancel), ok);
		}
		else
		{
			dialog.AddButtons(ok);
		}
		// Clearing both labels stops a custom label from leaking into a later dialog.
		_okLabel = _cancelLabel = null;
	}

	private static DialogButton Button(string label, ButtonType type, Action onClick)
	{
		DialogButton button = Utils.CreateDialogButton();
		button.Type = type;
		button.Label.Type = SelravexUILabel.Types.Standard;
		button.Label.text = label;
		// A null action leaves the button with no click handler.
		if (onClick != null)
		{
			EventDelegate.Add(button.Button.onClick, () => onClick());
		}
		return button;
	}
}
