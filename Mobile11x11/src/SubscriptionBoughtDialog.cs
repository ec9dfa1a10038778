/*
 * Shows a dialog confirming a subscription purchase, with the bought pack's details and one green
 * button that opens the quests dialog. Awake builds the dialog, its content and its button when
 * the dialog is mounted, and Show then passes the pack to that content.
 */
using Mobile11x11;
using Selravex.Utils;
using UnityEngine;

public class SubscriptionBoughtDialog : MainDialog
{
	private SubscriptionBoughtContent subscriptionBoughtContent;

	public static void Show(PackInfo packInfo)
	{
		SubscriptionBoughtDialog subscriptionBoughtDialog = SelravexUIRoot.Instance.Mount<SubscriptionBoughtDialog>("subscription_bought_dialog");
		// This uses the content created in Awake, so Mount must return a dialog whose Awake has
		// already run.
		subscriptionBoughtDialog.subscriptionBoughtContent.Init(packInfo);
	}

    protected override void Awake()
    {
        base.Awake();
        CreateDialog();
        Title = "subscription_title";
        ShowCloseButton(false);
        
        subscriptionBoughtContent = AddContent<SubscriptionBoughtContent>(GlobalVars.SubscriptionBoughtContentPath);
        // The larger top pad leaves room for the title above the content.
        SetContentPad(60, 83, 60, 60);

        openSound = GlobalVars.SoundDialogOpen;
        DialogButton dialogButton = Utils.CreateDialogButton();
        dialogButton.Type = ButtonType.DialogGreen;
        dialogButton.Label.Alias = "quests_title";
        EventDelegate.Add(dialogButton.Button.onClick, GoToQuests);
        DialogButton[] buttons = new DialogButton[]
        {
            dialogButton
        };
        AddButtons(buttons);
        // AlwaysOnTop is set so the confirmation is not covered by other dialogs.
        AlwaysOnTop = true;
    }

    private void GoToQuests()
    {
        QuestsDialog.Show();
    }
}
