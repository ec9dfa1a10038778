/*
 * Hosts a promo panel inside a main dialog. Show mounts the dialog and calls Init, which picks the
 * content prefab by promo type, sets the title and close button, adds the content and passes
 * itself to it. Afterwards the dialog closes itself when its offer expires, reveals pre-hidden
 * content on each refresh, and on destroy puts the menu promo button back while the offer is still
 * active.
 */
using UnityEngine;

public class PromoDialog : MainDialog
{
	private PromoContent _promoContent;
	private PromoType _type;
	private bool _firstShow = true;

	public static PromoDialog Show(PromoType type)
	{
		PromoDialog dialog = SelravexUIRoot.Instance.Mount<PromoDialog>("promo_dialog");
		dialog.Init(type);
		return dialog;
	}

	protected override void Awake()
	{
		base.Awake();

		CreateDialog();
		SetContentPad(-4, -4, -5, -1);
	}

	protected void Init(PromoType type)
	{
		_type = type;
		
		string contentLink = string.Empty;

		// THREE_KICKERS takes its prefab, title sprite and title from the config item that matches
		// the offer's pack. NEWYEAR_DOUBLE_BOOSTERS sets no title here, because its content's Init
		// sets one. Any type not listed leaves contentLink empty.
		switch (type)
		{
		case PromoType.THREE_KICKERS:
			ThreeKickersOffer offer = (ThreeKickersOffer)Singleton<Mobile11x11.Globals>.Instance.State.PromoManager.GetOffer(PromoType.THREE_KICKERS);
			ThreeKickersPromoParam param = Singleton<Mobile11x11.Globals>.Instance.Parms.PromoParams[PromoType.THREE_KICKERS] as ThreeKickersPromoParam;
			ThreeKickersPromoParam.PromoItem item = param.GetItemByPackID(offer.PackID);

			contentLink = GlobalVars.Promo3PlayersContentPath + item.ContentName + ".prefab";
			dialogScript.TitleSprite.spriteName = item.TitleSprite;
			Title = item.TitleAlias;

			if (!item.NeedCloseBtn)
			{
				dialogScript.CloseBtn.gameObject.SetActive(false);
			}

			break;
		case PromoType.EURO:
			Title = "special_offer_title";
			contentLink = GlobalVars.PromoEuro2016ContentPath;
			break;
		case PromoType.MINIPACK:
			Title = "minipack_title";
			contentLink = GlobalVars.PromoMiniPackContentPath;
			break;
		case PromoType.NEWYEAR_DOUBLE_BOOSTERS:
			contentLink = GlobalVars.PromoNewyearDoubleBoostersPath;
			break;
		}

		_promoContent = AddContent<PromoContent>(contentLink);
		dlgScript.SpriteBg.gameObject.SetActive(false);
		_promoContent.Init(this);

		_firstShow = Singleton<Mobile11x11.Globals>.Instance.State.PromoManager.GetOffer(type).Activated;
		EventManager.Instance.addEventListener(InGameEvent.PROMO_OFFER_EXPIRED, OnPromoOfferExpired);
	}
	
	private void OnPromoOfferExpired(ExtentionBehaviour.CallEventArgs args)
	{
		PromoOffer offer = args.Content as PromoOffer;
		
		// Expiry of other offers is ignored, and only an expiry of this dialog's own type closes
		// it.
		if (offer != null && offer.Type == _type)
		{
			DestroyDialog();
		}
	}

	protected override void OnRefresh()
	{
		_promoContent.ShowContent();

		base.OnRefresh();
	}

	protected override void OnDestroy()
	{
		EventManager.Instance.removeEventListener(InGameEvent.PROMO_OFFER_EXPIRED, OnPromoOfferExpired);
		
		PromoOffer promoOffer = Singleton<Mobile11x11.Globals>.Instance.State.PromoManager.GetOffer(_type);

		// A missing or inactive offer gets no menu button back.
		if (promoOffer != null && promoOffer.Active)
		{
			BottomLeftMenu.Instance.ShowPromoButton(_type);
		}
		
		base.OnDestroy();
	}
}
