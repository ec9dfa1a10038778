/*
 * Fills a three-kicker promo panel from the active THREE_KICKERS offer and its configured item: a
 * crossed-out old price, the new price, reward labels, a live countdown and one player cell per
 * offered player. Start reads the offer and its config once and keeps only the pack ID, which
 * OnBuyClick later uses to start the purchase. The countdown depends on a GlobalTimer tick
 * subscription that Start adds and OnDestroy removes. Buy and close both end by destroying the
 * hosting dialog, which PromoContent.Init hands over as Dialog.
 */
using UnityEngine;
using Selravex;
using Selravex.UI;
using Selravex.Utils;
using Mobile11x11;
using System;

public class Promo3PlayersContent : PromoContent
{
	[SerializeField] private UITable _playersTable;
	[SerializeField] private SelravexUILabel _oldPrice;
	[SerializeField] private SelravexUISprite _redLine;
	[SerializeField] private SelravexUILabel _newPrice;
	[SerializeField] private SelravexUILabel _promoTime;
	[SerializeField] private SelravexUILabel _boostersLbl;
	[SerializeField] private SelravexUILabel _moneyLbl;
	[SerializeField] private SelravexUILabel _xpLbl;
	[SerializeField] private SelravexUILabel _vipLbl;
	[SerializeField] private SelravexUILabel _promoDiscriptionWithVip;

	private int _packID;

	void Start()
	{
		ThreeKickersOffer offer = (ThreeKickersOffer)Singleton<Globals>.Instance.State.PromoManager.GetOffer(PromoType.THREE_KICKERS);
		ThreeKickersPromoParam param = Singleton<Globals>.Instance.Parms.PromoParams[PromoType.THREE_KICKERS] as ThreeKickersPromoParam;
		ThreeKickersPromoParam.PromoItem item = param.GetItemByPackID(offer.PackID);

		_packID = offer.PackID;

		_oldPrice.text = Localization.Get("currency_default").String + item.FakePrice.ToString();
		_newPrice.text = Localization.Get("currency_default").String + item.Price.ToString();
		// The strike line is the printed old price's width plus 20, tilted to the price's diagonal
		// minus 5 degrees. For a 100x30 price, the width is 120 and the angle is atan(0.3) ≈ 16.7°
		// − 5 = 11.7°.
		_redLine.width = (int)_oldPrice.printedSize.x + 20;
		float angle = Mathf.Rad2Deg * Mathf.Atan(_oldPrice.printedSize.y/_oldPrice.printedSize.x) - 5;
		_redLine.transform.localEulerAngles = new Vector3(0, 0, angle);
		_redLine.transform.localPosition = _oldPrice.transform.localPosition;

		// The prefab may leave any reward label unassigned, and each missing one is skipped.
		if (_boostersLbl != null)
		{
			_boostersLbl.text = item.Boosters.ToString();
		}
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
		if (_promoDiscriptionWithVip != null)
		{
			_promoDiscriptionWithVip.Format(item.VIP.ToString(), "promo_vip");
		}

		_promoTime.Format("clock_icon", Utils.FormatTime(offer.TimeLeft, null, "time")); 
		GlobalTimer.Instance.addEventListener(ExtentionBehaviour.TIMER_TICK, OnTimerTick);

		// The item's PlayerCellName picks each cell prefab, and Reposition lays the table out once
		// all cells are added.
		foreach (Player p in offer.Players)
		{
			PromoPlayerCell cell = SelravexUtils.AddChild<PromoPlayerCell>(_playersTable.gameObject, GlobalVars.PromoPlayerCellPath + item.PlayerCellName + ".prefab");
			SelravexUtils.AdjustDepth(cell.gameObject, 3);
			cell.Player = p;
		}

		_playersTable.Reposition();
	}

	public void OnTimerTick(ExtentionBehaviour.CallEventArgs arg)
	{
		ThreeKickersOffer offer = (ThreeKickersOffer)Singleton<Globals>.Instance.State.PromoManager.GetOffer(PromoType.THREE_KICKERS);
		if (offer != null && offer.Active)
		{
			_promoTime.Format("clock_icon", Utils.FormatTime(offer.TimeLeft, null, "time"));
		}
	}

	void OnDestroy()
	{
		// Also closes any profile dialog still open from a player cell click, so it does not
		// outlive the panel.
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
