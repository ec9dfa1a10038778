/*
 * Fills the minipack promo panel from the active MINIPACK offer and its configured item: a
 * struck-out old price, the new price, money, XP and VIP labels, a countdown and a single player
 * cell. Start keeps only the offer's pack ID for OnBuyClick and subscribes to GlobalTimer ticks
 * for the countdown, and OnDestroy removes that subscription. Buy and close both end by destroying
 * the hosting dialog that PromoContent.Init set.
 */
using UnityEngine;
using Selravex;
using Selravex.UI;
using Selravex.Utils;
using Mobile11x11;
using System;

public class PromoMiniPackContent : PromoContent
{
	[SerializeField] private SelravexUILabel _oldPrice;
	[SerializeField] private SelravexUISprite _redLine;
	[SerializeField] private SelravexUILabel _newPrice;
	[SerializeField] private SelravexUILabel _promoTime;
	[SerializeField] private SelravexUILabel _moneyLbl;
	[SerializeField] private SelravexUILabel _xpLbl;
	[SerializeField] private SelravexUILabel _vipLbl;
	[SerializeField] private GameObject _promoBack;

	private int _packID;

	void Start()
	{
		MiniPackOffer offer = (MiniPackOffer)Singleton<Globals>.Instance.State.PromoManager.GetOffer(PromoType.MINIPACK);
		MiniPackPromoParam param = Singleton<Globals>.Instance.Parms.PromoParams[PromoType.MINIPACK] as MiniPackPromoParam;
		MiniPackPromoParam.PromoItem item = param.GetItemByPackID(offer.PackID);
		
		_packID = offer.PackID;
		
		_oldPrice.text = Localization.Get("currency_default").String + item.FakePrice.ToString();
		_newPrice.text = Localization.Get("currency_default").String + item.Price.ToString();
		// The line is the printed price width plus 20, tilted to the price's diagonal minus 5
		// degrees. An 80x20 price gives a width of 100 and an angle of atan(0.25) ≈ 14° − 5 = 9°.
		_redLine.width = (int)_oldPrice.printedSize.x + 20;
		float angle = Mathf.Rad2Deg * Mathf.Atan(_oldPrice.printedSize.y/_oldPrice.printedSize.x) - 5;
		_redLine.transform.localEulerAngles = new Vector3(0, 0, angle);
		_redLine.transform.localPosition = _oldPrice.transform.localPosition;
		
		if (_moneyLbl != null)
		{
			_moneyLbl.text = item.Money.ToString();
		}
		if (_xpLbl != null)
		{
			_xpLbl.text = item.XP.ToString();
		}
		if (_vipLbl != null)
		{
			_vipLbl.text = item.VIP.ToString();
		}
		
		_promoTime.Format("clock_icon", Utils.FormatTime(offer.TimeLeft, null, "time")); 
		GlobalTimer.Instance.addEventListener(ExtentionBehaviour.TIMER_TICK, OnTimerTick);

		// Here the cell prefab name is fixed, and the single cell is placed by hand at (0, 214)
		// and scaled by 1.25.
		PromoPlayerCell cell = SelravexUtils.AddChild<PromoPlayerCell>(_promoBack, GlobalVars.PromoPlayerCellPath + "PromoPlayerCell.prefab");
		SelravexUtils.AdjustDepth(cell.gameObject, 3);
		cell.Player = offer.Player;
		cell.transform.localPosition = new Vector2(0, 214);
		cell.transform.localScale = new Vector3(1.25f, 1.25f, 1);
	}

	public void OnTimerTick(ExtentionBehaviour.CallEventArgs arg)
	{
		MiniPackOffer offer = (MiniPackOffer)Singleton<Globals>.Instance.State.PromoManager.GetOffer(PromoType.MINIPACK);
		// The offer is looked up again on every tick, so the label stops changing once the offer
		// is gone or inactive.
		if (offer != null && offer.Active)
		{
			_promoTime.Format("clock_icon", Utils.FormatTime(offer.TimeLeft, null, "time"));
		}
	}
	
	void OnDestroy()
	{
		GlobalTimer.Instance.removeEventListener(ExtentionBehaviour.TIMER_TICK, OnTimerTick);
		
		PlayerProfileDialog ppd = SelravexUIRoot.Instance.GetModuleComponent<PlayerProfileDialog>();
		if (ppd != null)
		{
			ppd.DestroyDialogNow();
		}
	}
	
	public void OnBuyClick()
	{
		Preloader.Instance.Show();
		Singleton<Globals>.Instance.PaymentManager.currentPackInfo = Singleton<Globals>.Instance.Parms.Products.GetPackInfo(_packID);
		InApp.Instance.Purchase(Singleton<Globals>.Instance.Parms.Products.GetVerificationPack(_packID));
		Dialog.DestroyDialog();
	}
	
	public void OnCloseClick()
	{
		Dialog.DestroyDialog();
	}
}
