/*
 * Drives one row of the payment list. InitWithItem fills the row for a normal pack, and
 * InitBoosterSaleItem fills it as a booster offer with a multiplier, a struck-out old amount and
 * the new amount. Awake creates the buy button, so it must run before either init, because both
 * write to that button. A click shows the preloader, stores the pack on PaymentManager and starts
 * the purchase one frame later. The completion event then lets a successfully bought subscription
 * remove its row through the callback supplied by the list owner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mobile11x11;
using Selravex.UI;
using System.Xml.Serialization;

public class PaymentItem : MonoBehaviour
{
    public enum Type
    {
        Default,
		Action,
        BoosterSale,
		Subscription,
    }

    /// <summary>
    /// Stays Default until InitBoosterSaleItem sets BoosterSale. PaymentsContent reads it to tell a
    /// sale copy apart from the normal row of the same pack.
    /// </summary>
    public Type ItemType = Type.Default;

    [SerializeField]
    private SelravexUISprite _bg;
    [SerializeField]
    private SelravexUISprite _image;
    [SerializeField]
    public SelravexUILabel _itemName;
    [SerializeField]
    public SelravexUILabel _valueLabel;
    [SerializeField]
    public SelravexUILabel _newValueLabel;
    [SerializeField]
    public SelravexUISprite _redLine;
    [SerializeField]
    public DialogButtonCreator _btnCreator;
    [SerializeField]
    public SelravexUISprite _tagBg;
    [SerializeField]
    public SelravexUILabel _tagLabel;
    [SerializeField]
    public SelravexUILabel _multLabel;
    [SerializeField]
    public SelravexUILabel _itemNameLong;
    [SerializeField]
    public SelravexUISprite _itemBg;

    public DialogButton _buyButton;
    private int _value;

    public PackInfo PackInfo;
	public bool BoosterSaleItem = false;
    /// <summary>
    /// Set by InitWithItem and cleared by InitBoosterSaleItem.
    /// </summary>
    private Action<PaymentItem> RemoveItem;
    private VerificationPack _vp;

    void Awake()
    {
        _buyButton = _btnCreator.CreateButton();
        _buyButton.gameObject.AddComponent<UIDragScrollView>();
    }

    public void InitWithItem(VerificationPack item, Action<PaymentItem> removeItem)
    {		
		RemoveItem = removeItem;		
        PackInfo = item.PackInfo;
        _image.spriteName = item.PackInfo.Image;
        _itemName.Alias = item.PackInfo.Alias;

        Debug.LogWarning(string.Format("{0} {1}",item.ID, _itemName.Alias));

		var currencyAlias = string.Empty;
		_vp = item;

	    // When LocalPrice is 0, the label shows Price with the localized default currency.
	    // Otherwise it shows LocalPrice with the pack's CurrencyCode.
	    if(_vp.LocalPrice == 0)
	        currencyAlias = string.Format("{0} {1}", _vp.Price.ToString(), Localization.Get("currency_default").String);
        else
        	currencyAlias = string.Format("{0} {1}", _vp.LocalPrice.ToString(), _vp.CurrencyCode);        

		// Bonus units are counted too: Amount 100 with BonusAmount 20 gives 120.
		_value = item.Amount + item.BonusAmount;
        _buyButton.Label.text = currencyAlias;

        if (item.PackInfo.Label != ePackLabelType.NONE)
        {
            // Any label other than NONE or BEST_PRICE is shown as most_popular.
            _tagLabel.Alias = item.PackInfo.Label == ePackLabelType.BEST_PRICE ? "best_price" : "most_popular";
            _tagBg.gameObject.SetActive(true);
        }

		// Amount 100 with BonusAmount 20 gives "100+20". With no bonus the string is just "100".
		var amountValue = (item.BonusAmount > 0) ? item.Amount.ToString() + "+" + item.BonusAmount : item.Amount.ToString();
		
		// Subscriptions get a different label alias and a tinted background. Both branches then
		// format the same amount string.
		if (item.PackInfo.PackType == ePackType.SUBSCRIPTION) {		
			_valueLabel.Alias = "payment_subscription_value";
			_valueLabel.Format("booster_icon_big", amountValue);
			_bg.color = new Color32(255, 240, 142, 255);
		} else {
			_valueLabel.Format("booster_icon_big", amountValue);
		}

        // These widgets belong only to the booster-sale layout.
        _multLabel.gameObject.SetActive(false);
        _redLine.gameObject.SetActive(false);
        _newValueLabel.gameObject.SetActive(false);
    }

    public void InitBoosterSaleItem(VerificationPack item)
    {
        ItemType = Type.BoosterSale;

        RemoveItem = null;
        PackInfo = item.PackInfo;
        var multiplier = 1.0f;
		
        // During the new-year promo, the multiplier comes from that promo's params when they are
        // present; otherwise it stays 1. Outside that promo, the DOUBLE_BOOSTERS params are read
        // by direct index, so they must exist.
        if (Globals.Instance.State.PromoManager.PromoIsActive(PromoType.NEWYEAR_DOUBLE_BOOSTERS))
        {
            PromoParam param;
            if (Globals.Instance.Parms.PromoParams.TryGetValue(PromoType.NEWYEAR_DOUBLE_BOOSTERS, out param))
            {
                multiplier = (param as NewYearPromoParam).BoosterMultiplier;
                _itemName.Alias = item.PackInfo.Alias;
            }

            if (item.PackInfo.Label != ePackLabelType.NONE)
            {
                _tagLabel.Alias = item.PackInfo.Label == ePackLabelType.BEST_PRICE ? "best_price" : "most_popular";
                _tagBg.gameObject.SetActive(true);
            }
        }
        else
        {
            multiplier = (Globals.Instance.Parms.PromoParams[PromoType.DOUBLE_BOOSTERS] as DoubleBoostersPromoParam).BoosterMultiplier;
            _itemName.Alias = "onetimeoffer1";
            _bg.color = new Color32(255, 240, 142, 255);
        }

        _image.spriteName = item.PackInfo.Image;

        _multLabel.gameObject.SetActive(true);
        _multLabel.text = "x" + multiplier;

        // The cast truncates: Amount 25 with multiplier 1.5 gives 37.
        _value = (int)(item.Amount * multiplier);

        _valueLabel.Format("booster_icon_big", item.Amount);

        _newValueLabel.gameObject.SetActive(true);
        _newValueLabel.Format("booster_icon_big", item.Amount * multiplier);

        // Takes the old-amount label's bounds relative to this item. A label wider than 240 is
        // shrunk to 240 and the bounds are measured again, so the strike line matches the new
        // size.
        var mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, _valueLabel.transform);
        if (mBounds.size.x > 240)
        {
            _valueLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
            _valueLabel.width = 240;

            _newValueLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
            _newValueLabel.width = 240;

            mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, _valueLabel.transform);
        }
        
        _redLine.gameObject.SetActive(true);

        // The strike line is the bounds diagonal plus 20, tilted 10 degrees less than the
        // diagonal. For bounds of 200x50, the width is 206+20=226 and the angle is atan(50/200),
        // about 14°, minus 10, giving about 4°.
        _redLine.width = (int)Mathf.Sqrt(Mathf.Pow(mBounds.size.x, 2) + Mathf.Pow(mBounds.size.y , 2)) + 20;
        float _angle = 180/Mathf.PI * Mathf.Atan(mBounds.size.y/mBounds.size.x) - 10;

        _redLine.transform.localEulerAngles = new Vector3(0, 0, _angle);
        _redLine.transform.localPosition = mBounds.center;

        var currencyAlias = string.Empty;
        _vp = item;

        if (_vp.LocalPrice == 0)
            currencyAlias = string.Format("{0} {1}", _vp.Price.ToString(), Localization.Get("currency_default").String);
        else
            currencyAlias = string.Format("{0} {1}", _vp.LocalPrice.ToString(), _vp.CurrencyCode);

        _buyButton.Label.text = currencyAlias;        
    }

    public void OnItemClick()
    {
        Preloader.Instance.Show(string.Empty, null);
        Globals.Instance.PaymentManager.currentPackInfo = PackInfo;
        StartCoroutine(PurchaseItem());
    }

    IEnumerator PurchaseItem()
    {
        // Waits one frame so the preloader shown in OnItemClick can appear before Purchase runs.
        yield return null;
        InApp.Instance.Purchase(_vp);
        EventManager.Instance.addEventListener(InGameEvent.SFS_COMPLETE_PAYMENT, OnPurchase);
    }

    private void OnPurchase(ExtentionBehaviour.CallEventArgs arg)
    {
        // Content is cast to a bool result. Only a true result on a subscription pack removes the
        // row, through the owner's callback.
        var res = (bool)arg.Content;

        if (PackInfo.PackType == ePackType.SUBSCRIPTION && res)
        {
            RemoveItem(this);
        }
    }

    void OnDestroy()
    {
        // Unsubscribing here stops the payment event from calling into a destroyed item.
        EventManager.Instance.removeEventListener(InGameEvent.SFS_COMPLETE_PAYMENT, OnPurchase);
    }
}
