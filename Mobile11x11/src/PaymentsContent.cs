/*
 * Builds and maintains the scrolling list of purchasable packs and the VIP progress footer of the
 * payments dialog. The dialog calls Init from its Awake; while the new-year promo is active, Init
 * restyles the header and footer and sets the button widths before Start creates the buttons.
 * Start fills the grid with a PaymentItem for each eligible pack, swaps in booster-sale copies,
 * appends the free-boosters row, and hooks the VIP and promo-offer events. SalesUpdated moves the
 * double-boosters sale to another pack when offers change. UpdateData and SetVipXp together
 * animate the VIP bar through level-ups one level at a time.
 */
using System.Collections.Generic;
using UnityEngine;
using Mobile11x11;
using Selravex;
using Selravex.UI;

public class PaymentsContent : MonoBehaviour
{
    [SerializeField]
    SelravexUIScrollView _scrollView;
    [SerializeField]
    UIGrid _grid;
    [SerializeField]
    SelravexUISprite VipSprite;
    [SerializeField]
    ProgressBar VipBar;
    [SerializeField]
    SelravexUILabel VipXpLabel;
    [SerializeField]
    SelravexUILabel Vip0Label;
    [SerializeField]
    DialogButtonCreator _bonusesButtonCreator;
    [SerializeField]
    DialogButton _bonusesButton;
    [SerializeField]
    private DialogButtonCreator _freeBoostersButtonCreator;
    [SerializeField]
    private DialogButton _freeBoostersButton;
		[SerializeField]
    private Transform _widgetsPanel;
		[SerializeField]
		private SelravexUISprite _bottom;

    private double _vipXp;
    /// <summary>
    /// The level the bar is currently showing. It can trail VipRank.Level while a level-up
    /// animation runs.
    /// </summary>
    private int _vipLevel;
		private List<PaymentItem> pitemList;
	    /// <summary>
	    /// Pack ID of the current double-boosters sale, or -1 when there is none. SalesUpdated
	    /// compares new offers against it.
	    /// </summary>
	    private int boosterSaleId = 0;
        private MainDialog mainDialog;

    public void Init(MainDialog mainDialog)
    {
        this.mainDialog = mainDialog;

        if (Globals.Instance.State.PromoManager.PromoIsActive(PromoType.NEWYEAR_DOUBLE_BOOSTERS))
        {
            configurePromoNewYear();
        }
    }

    /// <summary>
    /// Called from PaymentsDialog.OnRefresh. While the new-year promo is active, it reapplies the
    /// footer size and button positions. The null check covers the free-boosters button, which may
    /// not exist yet.
    /// </summary>
    public void MainDialogOnContentRefresh()
    {
        if (Globals.Instance.State.PromoManager.PromoIsActive(PromoType.NEWYEAR_DOUBLE_BOOSTERS))
        {
            _bottom.width = 1881;
            _bottom.transform.localPosition = new Vector3(-941, -434);

            if (_freeBoostersButton != null)
            {
                _freeBoostersButton.transform.localPosition = new Vector3(1843,35);
            }
            _bonusesButton.transform.localPosition = new Vector3(1304,35);
        }
    }

    void Start()
    {
		pitemList = new List<PaymentItem>();
        // Row names start at 20 and go up once per listed pack. Sale copies share the name of the
        // row they replace, and the free-boosters row takes the final value.
        int i = 20;

		var boosterSale = (DoubleBoostersOffer)Globals.Instance.State.PromoManager.GetOffer(PromoType.DOUBLE_BOOSTERS);

		if (boosterSale != null) {			
			boosterSaleId = boosterSale.PackId;	
		} else {
			boosterSaleId = -1;
		}

		foreach (var pack in Globals.Instance.Parms.Products.VerificationPacks)
        {
            if (pack.PackInfo != null && pack.Active)
            {
                // Subscriptions the player cannot buy now, and pack types marked as ignored, get
                // no row.
                if (pack.PackInfo.PackType == ePackType.SUBSCRIPTION && !Globals.Instance.State.Subscriptions.CanBuySubscription(pack.ID)) {
                    continue;
                }
                
                if(!Globals.Instance.Parms.Products.IsIgnorePack(pack.PackInfo.PackType)) {
                    Debug.Log(string.Format("Alias: {0} ID: {1} PackType: {2}", pack.PackInfo.Alias, pack.ID, pack.PackInfo.PackType));
                    var item = _grid.gameObject.AddChild<PaymentItem>(GlobalVars.PaymentItemPath);
                    item.InitWithItem(pack, RemoveItem);
                    item.name = i.ToString ();
                    pitemList.Add(item);

                    // For the double-boosters sale pack, the normal row is hidden and a sale copy
                    // is added. Both stay in pitemList so that SalesUpdated can switch between
                    // them later.
                    if (pack.PackInfo.ID == boosterSaleId) {
                        item.gameObject.SetActive(false);
                        item = _grid.gameObject.AddChild<PaymentItem>(GlobalVars.PaymentItemPath);
                        item.InitBoosterSaleItem(pack);
                        item.name = i.ToString();
                        pitemList.Add(item);
                    }

                    // During the new-year promo, each non-subscription pack's latest row is hidden
                    // and replaced by another sale copy with the red background; the latest row is
                    // the sale copy when one was just made. Subscriptions keep their row and get
                    // the blue background.
                    if (Globals.Instance.State.PromoManager.PromoIsActive(PromoType.NEWYEAR_DOUBLE_BOOSTERS))
                    {
                        if (pack.PackInfo.PackType == ePackType.SUBSCRIPTION) {
                            item._itemBg.spriteName = "winter_blue";
                        } else {
                            item.gameObject.SetActive(false);

                            item = _grid.gameObject.AddChild<PaymentItem>(GlobalVars.PaymentItemPath);
                            item.InitBoosterSaleItem(pack);
                            item._itemBg.spriteName = "winter_red";
                            item.name = i.ToString();
                            pitemList.Add(item);
                        }
                    }

                    i+=1;
                }
            }
        }

        // The free-boosters row reuses a PaymentItem built from the top joy item. Its button's
        // onClick list is replaced with the Tapjoy handler, and the long name takes the place of
        // the name and amount labels.
        var jitem = _grid.gameObject.AddChild<PaymentItem>(GlobalVars.PaymentItemPath);
        jitem.InitWithItem(Globals.Instance.Parms.Products.GetTopJoyItem(), RemoveItem);
        jitem.name = i.ToString();

        if (Globals.Instance.State.PromoManager.PromoIsActive(PromoType.NEWYEAR_DOUBLE_BOOSTERS))
        {
            jitem._itemBg.spriteName = "winter_blue";
        }

        pitemList.Add(jitem);
        var daButton = jitem._buyButton;

        daButton.Button.onClick = new List<EventDelegate>();

        var iname = jitem._itemName;
        var ivalue = jitem._valueLabel;

        iname.gameObject.SetActive(false);
        ivalue.gameObject.SetActive(false);

        var longName = jitem._itemNameLong;
        longName.gameObject.SetActive(true);
        longName.Alias = jitem.PackInfo.Alias;

        var label = daButton.Label;

        label.Type = SelravexUILabel.Types.LocalizationLabel;
        label.Alias = "boosters_free";   

        EventDelegate.Add(daButton.Button.onClick, OnFreeBoostersAndroidIosClick);

        // _vipLevel is set before UpdateData, so the first call takes the same-level branch.
        _vipLevel = Globals.Instance.State.VipRank.Level;
        Globals.Instance.State.VipRank.onAddBooster += UpdateData;
        UpdateData();

        VipSprite.spriteName = Globals.Instance.State.VipRank.Level.ToString();
        VipXp = Globals.Instance.State.VipRank.CurrentCountBooster;

        // Each smooth step of the bar calls SetVipXp, which keeps the label in step and triggers
        // the next level-up.
        VipBar.OnSmoothUpdate += SetVipXp;
        VipBar.SmoothUpdate = true;

        _bonusesButton = _bonusesButtonCreator.CreateButton();
        _freeBoostersButton = _freeBoostersButtonCreator.CreateButton();
        // Lays out all the new rows, then resets the scroll view to match.
        _grid.Reposition();
        _scrollView.ResetPosition();

        EventManager.Instance.addEventListener(InGameEvent.PROMO_OFFERS_UPDATED, SalesUpdated);
    }

	void SalesUpdated(ExtentionBehaviour.CallEventArgs obj)
	{
		// -1 means no sale, matching what Start stores.
		int newBoosterSaleId = -1;

		var sale = Globals.Instance.State.PromoManager.GetOffer<DoubleBoostersOffer>(PromoType.DOUBLE_BOOSTERS);

		if (sale != null) {			
			newBoosterSaleId = sale.PackId;
		}

		// Work is done only when the sale moves to a different pack. For the old pack, its sale
		// copy is kept for reuse and its normal row is shown again. Rows of the new pack are
		// hidden, and the name of the last one becomes the sale copy's name.
		if (newBoosterSaleId != boosterSaleId) {
			bool changed = false;
			PaymentItem boosterSaleItem = null;
			string itemName = string.Empty;

			foreach (var item in pitemList) {
				if (item.PackInfo.ID == boosterSaleId) {						
					if (item.ItemType == PaymentItem.Type.BoosterSale) {
						boosterSaleItem = item;					
					} else {
						item.gameObject.SetActive(true);
						changed = true;
					}
				}
				
				if (item.PackInfo.ID == newBoosterSaleId) {					
					item.gameObject.SetActive(false);					
					itemName = item.name;
					changed = true;
				}
			}			

			// With a new sale pack, the old sale copy is re-initialised for it, or a new copy is
			// inserted at the front of pitemList. If the pack cannot be found, the old copy is
			// destroyed. With no sale, boosterSaleId goes back to -1 and any copy is destroyed.
			if (newBoosterSaleId != -1) {				
				var product = Globals.Instance.Parms.Products.GetVerificationPack(newBoosterSaleId);

				if (product != null) {                    
					if (boosterSaleItem == null) {                        
						boosterSaleItem = _grid.gameObject.AddChild<PaymentItem>(GlobalVars.PaymentItemPath);
						pitemList.Insert(0, boosterSaleItem);
					}

					boosterSaleItem.InitBoosterSaleItem(product);
					boosterSaleItem.name = itemName;
					boosterSaleId = newBoosterSaleId;		
				} else if (boosterSaleItem != null) {
					pitemList.Remove(boosterSaleItem);
					NGUITools.Destroy(boosterSaleItem.gameObject);                   
					changed = true;
				}
			} else {
				boosterSaleId = -1;
				if (boosterSaleItem != null) {
					pitemList.Remove(boosterSaleItem);
					NGUITools.Destroy(boosterSaleItem.gameObject);            
					changed = true;
				}
			}

			// The layout is redone only when a row was shown, hidden or destroyed.
			if (changed) {
				_grid.Reposition();
				_scrollView.ResetPosition();
			}
		}
	}

	/// <summary>
	/// Given to each normal row as its removal callback. It destroys the row and lays out the grid
	/// again.
	/// </summary>
	private void RemoveItem(PaymentItem item)
	{
		NGUITools.Destroy(item.gameObject);
		_grid.Reposition();
		_scrollView.ResetPosition();
	}

    void OnDestroy()
    {
        // Both handlers are detached so that neither the VIP event nor the promo event calls into
        // this destroyed component.
        Globals.Instance.State.VipRank.onAddBooster -= UpdateData;
        EventManager.Instance.removeEventListener(InGameEvent.PROMO_OFFERS_UPDATED, SalesUpdated);
    }

    void UpdateData()
    {
        Debug.Log(string.Format("PaymentsContent: UpdateData    Level {0}     CurrentCountBooster {1}", Globals.Instance.State.VipRank.Level, Globals.Instance.State.VipRank.CurrentCountBooster));
        // Level 0 has no bar. Vip0Label is shown in its place.
        if (Globals.Instance.State.VipRank.Level == 0)
        {
            VipBar.gameObject.SetActive(false);
            Vip0Label.gameObject.SetActive(true);
            return;
        }

        VipBar.gameObject.SetActive(true);
        Vip0Label.gameObject.SetActive(false);

        // At the same level, the bar shows progress within that level. When the shown level trails
        // the real one, the bar first fills to the end of the shown level.
        if (_vipLevel == Globals.Instance.State.VipRank.Level)
        {
            VipBar.EndValue = Globals.Instance.State.VipRank.ProgressEndValue;
            VipBar.CurrentValue = Globals.Instance.State.VipRank.CurrentCountBooster;

            VipXp = Globals.Instance.State.VipRank.CurrentCountBooster;
            VipSprite.spriteName = Globals.Instance.State.VipRank.Level.ToString();
        }
        else
        {
            // Once the bar is full, the shown level steps up by one, the bar drops to 0 without
            // animation, and UpdateData runs again. For example, showing level 2 while the real
            // level is 4: fill 2, reset, fill 3, reset, then show progress within 4.
            if (VipBar.CurrentValue == VipBar.EndValue)
            {
                _vipLevel++;
                VipBar.SmoothUpdate = false;
                VipBar.CurrentValue = 0;
                VipBar.SmoothUpdate = true;

                UpdateData();
                VipSprite.spriteName = _vipLevel.ToString();
            }
            else
            {
                VipBar.EndValue = Globals.Instance.State.VipRank.ProgressEndValueForLevel(_vipLevel);
                VipBar.CurrentValue = VipBar.EndValue;
            }
        }
    }

    private void SetVipXp()
    {
        VipXp = VipBar.CurrentValue;

        // Chains the next level-up once an animated fill ends while the shown level still trails
        // the real one.
        if (VipBar.CurrentValue == VipBar.EndValue && _vipLevel < Globals.Instance.State.VipRank.Level)
        {
            UpdateData();
        }
    }

    public double VipXp
    {
        get { return _vipXp; }
        set
        {
            _vipXp = value;
            // The label is clamped to the bar end: XP 130 with EndValue 100 reads "100/100".
            VipXpLabel.text = Mathf.Min((int)_vipXp, (int)VipBar.EndValue) + "/" + VipBar.EndValue;
        }
    }

    public void OnBonusesClick()
    {
        VipInfoDialog.Show();
    }

    public void OnFreeBoostersClick()
    {
        Utils.ShowTapjoy();
    }

    /// <summary>
    /// This is the handler Start wires to the free-boosters row's button.
    /// </summary>
    public void OnFreeBoostersAndroidIosClick()
    {
        Utils.ShowTapjoy();
    }

    /// <summary>
    /// Restyles the dialog for the new-year promo: header sprite and anchors, title text,
    /// close-button anchors, content padding and the footer.
    /// </summary>
    private void configurePromoNewYear()
    {
        configureTitleSprite();
        configugeTitleLable();
        configureCloseButton();

        mainDialog.SetContentPad(0, 0, -70, 0);

        configureBottom();
    }

    private void configureTitleSprite()
    {
        var t = mainDialog.DialogScript.TitleSprite;
        t.type = UIBasicSprite.Type.Simple;
        t.spriteName = "winter_header";
        t.leftAnchor.absolute = 0;
        t.rightAnchor.absolute = 0;
        t.bottomAnchor.absolute = -156;
        t.topAnchor.absolute = 26;
    }

    private void configugeTitleLable()
    {
        var t = mainDialog.DialogScript.Title;
        t.fontSize = 77;
        t.transform.localPosition = new Vector3(12, -17);
        t.Alias = "christmas_sale";
    }

    private void configureCloseButton()
    {
        var cb = mainDialog.DialogScript.CloseBtn.GetComponent<UIWidget>();
        cb.leftAnchor.absolute = -141;
        cb.rightAnchor.absolute = -17;
        cb.bottomAnchor.absolute = -158;
        cb.topAnchor.absolute = -35;
    }

    private void configureBottom()
    {
        _bottom.type = UIBasicSprite.Type.Simple;
        _bottom.spriteName = "winter_footer";
        _bottom.width = 1876;
        _bottom.height = 248;
        _bottom.transform.localPosition = new Vector3(-938, -434);

        configureBottomElements();
    }

    /// <summary>
    /// Places the footer widgets for the wider winter footer. The button creators' widths are set
    /// here, before Start calls CreateButton.
    /// </summary>
    private void configureBottomElements()
    {        
        VipSprite.transform.localPosition = new Vector3(158, 35);
        VipSprite.width = 244;
        _freeBoostersButtonCreator.width = 504;        
        _bonusesButtonCreator.width = 380;
        VipBar.transform.localPosition = new Vector3(551, 34);
        Vip0Label.transform.localPosition = new Vector3(526, 34);
    }
}
