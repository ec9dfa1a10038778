/*
 * Fullscreen transfer-market dialog with a purchase tab and a sale tab. Show mounts the dialog and
 * records the default tab, and Awake builds the frame and both tab contents. Any tab after the
 * first needs base building level 3, and without it an information window appears and the first
 * tab opens instead. On show, the dialog either asks the server to generate transfers, behind a
 * preloader, and fires the tutorial trigger once that reply event arrives, or it fires the trigger
 * at once. Destroying the dialog raises a dialog-close event.
 */
using UnityEngine;
using Mobile11x11;
using Selravex;

public class TransferDialog : FullscreenTabsDialog
{
    private TransferContent transferContent;
    private TransferSaleContent transferSaleContent;
	
	public TransferDialog() {}

    public static TransferDialog Show(int tabIndex)
    {
        TransferDialog transferDialog = SelravexUIRoot.Instance.Mount<TransferDialog>("transfer_dialog", null);
        // Mount can return null, in which case no tab index is set and null is returned to the
        // caller.
        if (transferDialog != null)
            transferDialog.DefaultTabIndex = tabIndex;
        return transferDialog;
    }
    
    protected override void Awake()
    {
        base.Awake();
        CreateDialog();

		transferContent = this.AddTabsContent<TransferContent>(GlobalVars.TransferContentPath, "purchase_players", "menu_transfer");
        transferContent.Init(this);
        
		transferSaleContent = this.AddTabsContent<TransferSaleContent>(GlobalVars.TransferSaleContentPath, "sale_players", "menu_transfer");
    }

    public override void SelectTab(int index)
    {
        // Index 0 is the purchase tab, so the level check guards the sale tab and any later tab.
        if (index > 0 && Globals.Instance.GetBuildingLevel(eBuildingType.BASE) < 3)
        {
            Utils.InformationWindow("attention", "needed_base_level", true);
            base.SelectTab(0);
        }
        else
            base.SelectTab(index);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Because && binds tighter than ||, a request is sent when transfers are available and
        // have never been generated (UpdateTime is 0), or whenever the TRANSFER_FINISH tutorial
        // chain is active, whatever the transfer state.
        if (Globals.Instance.IsTransferAvailable() && Globals.Instance.State.Transfer.UpdateTime == 0 || MonoBehaviourSingleton<TutorialController>.Instance.ChainForType(eTutorChain.TRANSFER_FINISH).Active)
        {
            Preloader.Instance.Show(string.Empty, null);
            EventManager.Instance.addEventListener(InGameEvent.SFS_TRANSFER_GENERATED, OnTransferGenerated);
            SFSllxll.Instance.RequestTransferInit();
        }
        else
            MonoBehaviourSingleton<TutorialController>.Instance.OnTrigger(eTutorTrigger.TRANSFER);
    }

	
#region Callbacks
    private void OnTransferGenerated(ExtentionBehaviour.CallEventArgs callEventArgs)
    {
        // The listener removes itself, so each request fires the tutorial trigger only once even
        // if the dialog is shown again.
        EventManager.Instance.removeEventListener(InGameEvent.SFS_TRANSFER_GENERATED, OnTransferGenerated);
        MonoBehaviourSingleton<TutorialController>.Instance.OnTrigger(eTutorTrigger.TRANSFER);
    }
#endregion Callbacks

    protected override void OnScreenResize()
    {
        base.OnScreenResize();
        // Each content is resized only if it has been assigned.
        if (transferContent != null)
            transferContent.OnScreenResize();
        if (transferSaleContent != null)
            transferSaleContent.OnScreenResize();
    }
    
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.Instance.callEvent(InGameEvent.TRANSFER_DIALOG_CLOSE, null);
    }
}
