using Mobile11x11;

/// <summary>
/// In-app purchases: a pack is bought in the platform's store, and a paid purchase's receipt
/// goes to the server, which credits the boosters; an unpaid one ends with the failure dialog.
/// The preloader shown for the purchase goes when it ends either way.
/// </summary>
public class InApp : Singleton<InApp>
{
	public static bool NeedInitGC;
	public static bool PaymentInProcess;

	public void Purchase(VerificationPack pack)
	{
		PaymentInProcess = true;
		Globals.Instance.PaymentManager.currentPackInfo = pack.PackInfo;
		AppStore.Purchase(pack.ProductID, (paid, receipt) =>
		{
			PaymentInProcess = false;
			if (!paid)
			{
				Preloader.Instance.Hide();
				Utils.ShowPaymentResultDialog(false);
				return;
			}
			EventManager.Instance.addEventListener(InGameEvent.SFS_COMPLETE_PAYMENT, OnPaymentComplete);
			Settings.Instance.LastReceiptID = receipt;
			Settings.Instance.LastProductID = pack.ID;
			SFSllxll.Instance.Send(new selrizo.RestorePayment { receipt_id = receipt, pack_id = pack.ID });
		});
	}

	private void OnPaymentComplete(ExtentionBehaviour.CallEventArgs args)
	{
		EventManager.Instance.removeEventListener(InGameEvent.SFS_COMPLETE_PAYMENT, OnPaymentComplete);
		Preloader.Instance.Hide();
	}
}
