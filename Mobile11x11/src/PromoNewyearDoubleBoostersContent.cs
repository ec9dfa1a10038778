/*
 * Sets up the New Year double-boosters promo. Awake hides the pre-hidden objects and sets the
 * label aliases. Init restyles the hosting dialog's title, title sprite and close button, and adds
 * a large green button that opens the payments section. ShowContent, which PromoDialog runs on
 * refresh, reveals the hidden objects and then places that button.
 */
using selrizo;
using Mobile11x11;
using Selravex.UI;
using System;
using UnityEngine;

public class PromoNewyearDoubleBoostersContent : PromoContent {
	[SerializeField] SelravexUILabel upperSubtitleLabel;
	[SerializeField] SelravexUILabel lowerSubtitleLabel;
	[SerializeField] SelravexUILabel textHeader;
	[SerializeField] SelravexUILabel textContent;
	[SerializeField] SelravexUILabel textContent1;

	DialogButton button;
	
	private void Awake() {
		foreach (var go in _preHidedContent)
			go.SetActive(false);

		upperSubtitleLabel.Alias = "more";
		lowerSubtitleLabel.Alias = "busters";
		textHeader.Alias = "christmas_celebrate";
		textContent.Alias = "be_quick";
		textContent1.Alias = "double_amount";
	}

	public override void Init(PromoDialog promoDialog) {
		// base.Init must run first, because every configure step below goes through Dialog.
		base.Init(promoDialog);

		Dialog.openSound = GlobalVars.SoundButtonClick;

		Dialog.SetContentPad(11, 15, -233, 0);

		configureBaseDialog();
		addButton();
	}

	public override void ShowContent() {
		base.ShowContent();
		// button is created in Init, so Init has to run before this method.
		button.transform.localPosition = new Vector3(352.8f, -63.7f);
		button.Label.transform.localPosition = new Vector3(-7.1f, -4.8f);
	}

	void configureBaseDialog() {
		Dialog.ShowCloseButton(true);
		configureTitle();
		configureCloseButton();
	}
		
	void configureTitle() {
		Dialog.Title = "christmas_sale";
		Dialog.DialogScript.Title.transform.localPosition = new Vector3(0, -7, 0);

		var TitleSprite = Dialog.DialogScript.TitleSprite;
		TitleSprite.type = UIBasicSprite.Type.Simple;
		TitleSprite.spriteName = "winter_header_window";
		// Absolute anchor offsets put the sprite's edges 15 right of the left target, 18 left of
		// the right target, 156 below the bottom target and 24 above the top target.
		TitleSprite.leftAnchor.absolute = 15;
		TitleSprite.rightAnchor.absolute = -18;
		TitleSprite.bottomAnchor.absolute = -156;
		TitleSprite.topAnchor.absolute = 24;
	}
	
	void configureCloseButton() {
		var CloseBtnRect = Dialog.DialogScript.CloseBtn.GetComponent<UIWidget>();
		CloseBtnRect.leftAnchor.absolute = -145;
		CloseBtnRect.rightAnchor.absolute = -21;
		CloseBtnRect.bottomAnchor.absolute = -163;
		CloseBtnRect.topAnchor.absolute = -40;
	}
	
	void addButton() {
		button = Utils.CreateDialogButton();
		button.Type = ButtonType.DialogGreen;
		button.Label.Alias = "go_to";
		button.Width = 634;
		button.Height = 163;
		button.Label.fontSize = 73;
		button.Label.spacingX = 0;
		EventDelegate.Add(button.Button.onClick, () => {
			Utils.GoToGameSection("PAYMENTS");
		});
		Dialog.AddButtons(button);
	}
}
