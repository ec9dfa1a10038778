/*
 * Builds a button labelled with the transfer alias on start. OnTransferClick opens transfers and
 * then closes the hosting promo dialog.
 */
using UnityEngine;
using Mobile11x11;
using Selravex.UI;

public class PromoEuro2016Content : PromoContent
{
	[SerializeField] DialogButtonCreator _transferBtnCreator;

	void Start()
	{
		DialogButton b = _transferBtnCreator.CreateButton();

		b.Label.Alias = "transfer";
	}

	public void OnTransferClick()
	{
		Utils.GoToTransfer();
		Dialog.DestroyDialog();
	}
}
