/*
 * Provides the payments dialog window. Show brings an existing instance to the top or mounts a new
 * one. Awake builds the frame, adds PaymentsContent and records whether the new-year offer is
 * active. When promo offers change and that state flips, the dialog mounts a fresh copy and
 * destroys itself, so the content is rebuilt with the matching layout. Refreshes are passed on to
 * the content.
 */
using Mobile11x11;
using Selravex;
using Selravex.UI;

public class PaymentsDialog : MainDialog
{
    private PaymentsContent paymentsContent;

    private bool _newYearPromoActive;
    
    public static PaymentsDialog Show()
    {
        return Utils.MoveOnTopOrMount<PaymentsDialog>("payments_dialog");
    }


    protected override void Awake()
    {
        base.Awake();

        CreateDialog();
        Title = "payments_dialog_title";

        paymentsContent = AddContent<PaymentsContent>(GlobalVars.PaymentsContentPath);
        paymentsContent.Init(this);

        var o = Globals.Instance.State.PromoManager.GetOffer(PromoType.NEWYEAR_DOUBLE_BOOSTERS);  

        _newYearPromoActive = o != null && o.Active;
        EventManager.Instance.addEventListener(InGameEvent.PROMO_OFFERS_UPDATED, UpdatePromo);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.Instance.removeEventListener(InGameEvent.PROMO_OFFERS_UPDATED, UpdatePromo);
    }

    private void UpdatePromo(ExtentionBehaviour.CallEventArgs arg)
    {        
        var o = Globals.Instance.State.PromoManager.GetOffer(PromoType.NEWYEAR_DOUBLE_BOOSTERS);

        // Reloads only when the offer's activity differs from the state recorded in Awake. The new
        // instance records its own state.
        if (o != null && o.Active)
        {
            if (!_newYearPromoActive)
            {
                Reload();
            }
        }
        else
        {
            if (_newYearPromoActive)
            {
                Reload();
            }
        }
    }

    private void Reload()
    {
        // The replacement is mounted before this dialog is destroyed.
        SelravexUIRoot.Instance.Mount<PaymentsDialog>("payments_dialog");
        DestroyDialogNow();
    }
    protected override void OnRefresh()
    {
        base.OnRefresh();

        paymentsContent.MainDialogOnContentRefresh();
    }
}
