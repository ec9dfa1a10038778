/*
 * Runs the bottom-left menu: a players-list button, a chat toggle, a free-skills notification
 * counter on the team button, and a table of promo icons. Start builds the counter and adds an
 * icon for each active offer flagged Activated. It then listens for promo-offer expiry so it can
 * destroy that offer's icons, and OnDestroy removes the listener. ShowPromoButton is public and
 * skips any type already shown, so repeated calls for one offer don't stack icons. The static
 * Instance is set in Awake and points at the last menu to wake.
 */
using UnityEngine;
using Selravex.UI;
using Mobile11x11;


public class BottomLeftMenu : Module11x11
{
	[SerializeField]
	Selravex.UI.SelravexUISprite _teamButton;
	
	[SerializeField]
	UITable _promoTable;
	
	static BottomLeftMenu _instance;
	public static BottomLeftMenu Instance
	{
		get
		{
			return _instance;
		}
	}
	
	void Awake()
	{
		_instance = this;
	}
	
	// Use this for initialization
	void Start()
	{
		// The counter is parented under the team button and put on the next free depth above the
		// button's widgets, so it draws on top of the button.
		NotificationCntr counter = Selravex.SelravexUtils.AddChild<NotificationCntr>(_teamButton.gameObject, GlobalVars.NotificationCntrPath);

		Selravex.SelravexUtils.AdjustDepth(counter.gameObject, NGUITools.CalculateNextDepth(_teamButton.gameObject));
		// This offset is in the team button's local space and places the counter at a fixed spot
		// relative to that button.
		counter.transform.localPosition = new Vector3(258.0f, 81.0f, 0.0f);
		counter.Type = NotificationCntr.eCounterType.PlayersFreeSkills;
		CheckPromoButtons();
		
		// This subscription is paired with the removal in OnDestroy, so the event manager keeps no
		// handler for a destroyed menu.
		EventManager.Instance.addEventListener(InGameEvent.PROMO_OFFER_EXPIRED, OnPromoOfferExpired);
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	public void ShowPlayersList()
	{
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
		GameManager.Instance.SetState(eGameState.E_PLAYER_LIST);
	}
	
	/// <summary>
	/// Opens the chat, placing it at the first unread line before the flag checks what is in view,
	/// or closes it when it is open.
	/// </summary>
	public void ShowMessages()
	{
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
		ChatLayout chat = ChatLayout.Instance;
		if(chat.IsChatOpen)
		{
			chat.IsChatOpen = false;
		}
		else
		{
			chat.OnChatStartOpen();
			chat.IsChatOpen = true;
		}
	}
	
	void ShowPromoPlayers()
	{
		PromoDialog.Show(PromoType.THREE_KICKERS);
	}
	
	void ShowPromoEuro()
	{
		PromoDialog.Show(PromoType.EURO);
	}
	
	void ShowPromoMiniPack()
	{
		PromoDialog.Show(PromoType.MINIPACK);
	}
	
	void CheckPromoButtons()
	{
		var offers = Globals.Instance.State.PromoManager.GetActivePromoOffers();
		
		foreach(PromoOffer offer in offers)
		{
			// An offer needs both conditions, being returned as active and being flagged
			// Activated, before it gets an icon.
			if(offer.Activated)
			{
				ShowPromoButton(offer.Type);
			}
		}
	}
	
	public void ShowPromoButton(PromoType type)
	{
		// This is the duplicate guard: if an active child icon already has this type, nothing is
		// added and the table is not repositioned.
		PromoIcon[] icons = GetComponentsInChildren<PromoIcon>();
		foreach(var icon in icons)
		{
			if(icon.Type == type) return;
		}

		PromoIcon promo = null;

		// Each handled type clones the icon prefab into the promo table with its own sprite and
		// click handler; any other type returns before the reposition.
		switch(type)
		{
		case PromoType.EURO:
			promo = Selravex.SelravexUtils.AddChild<PromoIcon>(_promoTable.gameObject, GlobalVars.PromoIconPath);
			promo.Icon = "promo_icon_2";
			promo.Label.Type = Selravex.UI.SelravexUILabel.Types.Ordinary;
			promo.Label.Alias = "offer";
			promo.Type = type;

			promo.Sprite.MakePixelPerfect();
			promo.StopAnimation();
			EventDelegate.Add(promo.GetComponent<UIButton>().onClick, ShowPromoEuro);
			break;
		case PromoType.THREE_KICKERS:
			promo = Selravex.SelravexUtils.AddChild<PromoIcon>(_promoTable.gameObject, GlobalVars.PromoIconPath);
			promo.Icon = "promo_icon_1";
			promo.Type = type;
			promo.Sprite.MakePixelPerfect();
			promo.ShowTimer();

			promo.tag = "TutorialStarterPromo";

			promo.SpriteAnimationEx.NamePrefix = "PromoIcon";
			promo.StartAnimation();

			var button = promo.GetComponent<UIButton>();

			EventDelegate.Add(button.onClick, ShowPromoPlayers);

			// The THREE_KICKERS button look depends on the player's offer: its PackID selects the
			// matching pack entry in the promo params.
			var offer = Globals.Instance.State.PromoManager.GetOffer(PromoType.THREE_KICKERS) as ThreeKickersOffer;

			var param = Globals.Instance.Parms.PromoParams[PromoType.THREE_KICKERS] as ThreeKickersPromoParam;

			var p = param.GetItemByPackID(offer.PackID);

			button.normalSprite = p.BtnSprite;
			// The pressed state uses the same sprite name with "_glow" appended, so a BtnSprite
			// "x" gives "x_glow".
			button.pressedSprite = p.BtnSprite + "_glow";

			break;

		case PromoType.MINIPACK:
			promo = Selravex.SelravexUtils.AddChild<PromoIcon>(_promoTable.gameObject, GlobalVars.PromoIconPath);
			promo.Icon = "promo_icon_3";
			promo.Type = type;
			promo.Sprite.MakePixelPerfect();
			promo.ShowTimer();
					
			promo.tag = "TutorialMiniPackPromo";

			promo.SpriteAnimationEx.NamePrefix = "Goalkeeper";
			promo.StartAnimation();

			EventDelegate.Add(promo.GetComponent<UIButton>().onClick, ShowPromoMiniPack);
			break;
		default:
			return;
		}

		// The table is laid out again so the new icon takes its slot.
		_promoTable.Reposition();
	}

	private void OnPromoOfferExpired(ExtentionBehaviour.CallEventArgs obj)
	{
		// A payload that is not a PromoOffer removes nothing, but the table is still repositioned.
		PromoOffer offer = obj.Content as PromoOffer;
		if(offer != null)
		{
			PromoIcon[] icons = GetComponentsInChildren<PromoIcon>();
			foreach(var icon in icons)
			{
				if(icon.Type == offer.Type)
				{
					Destroy(icon.gameObject);
				}
			}
		}
		
		_promoTable.Reposition();
	}

	
	protected override void OnDestroy()
	{
		EventManager.Instance.removeEventListener(InGameEvent.PROMO_OFFER_EXPIRED, OnPromoOfferExpired);
	}
}
