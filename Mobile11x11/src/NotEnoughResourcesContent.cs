/*
 * Works out how many of one resource the player is short of, and the booster price to cover that
 * shortfall, then handles buying it. The dialog calls one of the typed Init overloads, which all
 * end in the currency-based Init. That Init stores the resource type, the missing amount and the
 * booster cost, which ByResources later uses. A successful server exchange arrives as an event,
 * runs the caller's callback and closes the dialog.
 */
using UnityEngine;
using Selravex.UI;
using Mobile11x11;
using selrizo;
using Building = Mobile11x11.Building;

public class NotEnoughResourcesContent : MonoBehaviour
{
	public SelravexUILabel countBusterLbl;
	public SelravexUILabel countResourceLbl;
	
	public GameObject MoneySpr;
	public GameObject XpSpr;
	public GameObject UnionSpr;

	public SelravexUILabel msgLbl;

	/// <summary>
	/// The three fields below are set by the currency Init and read by ByResources, so Init must
	/// run before the buy button is pressed.
	/// </summary>
	private ResourceType resourceType;
	private int missingResourceCount;
	private int boosterCost;

	public BaseDialog Dlg;
	public DialogButton DlgBtn;
	public System.Action OnExchange;

	#region MonoBehaviour LifeCycle

	/// <summary>
	/// Removes the exchange listener in case the content is destroyed while a request is still
	/// pending.
	/// </summary>
	private void OnDestroy ()
	{
		EventManager.Instance.removeEventListener(InGameEvent.BOOSTER_EXCHANGE_SUCCESS, OnExchangeSuccess);
	}
	#endregion

	/// <summary>
	/// Only a money shortfall is handled here; any other problem flag leaves the content
	/// uninitialised.
	/// </summary>
	public void Init (eShopProblems problem, Building building)
	{
		if ((problem & eShopProblems.E_NOT_ENOUGH_RESOURCES_MONEY) != 0) {
			Init(eCurrency.E_MONEY, (long)(int)building.NextUpgrade.Money, "not_enough_resources_money_building_text");
		}
	}

	/// <summary>
	/// A money shortfall treats the player as a transfer slot and uses its price. An XP shortfall
	/// uses the training cost for the player's level and talent. With neither flag set, the cost
	/// falls back to 0 money.
	/// </summary>
	public void Init (eShopProblems problem, Player player)
	{
		eCurrency type = eCurrency.E_MONEY;
		long value = 0;
		if ((problem & eShopProblems.E_NOT_ENOUGH_RESOURCES_MONEY) != 0) {
			type = eCurrency.E_MONEY;
			value = (player as TransferSlot).Price;
		} else if ((problem & eShopProblems.E_NOT_ENOUGH_RESOURCES_XP) != 0) {
			type = eCurrency.E_XP;
			value = Globals.Instance.GetTrainCost(player.Level, (int)player.Talent);
		}
		Init(type, value, string.Empty);
	}

	public void Init (eShopProblems problem, StadiumUpgradeParm parm)
	{
		StadiumUpgrade stadiumUpgrade = Globals.Instance.State.StadiumUpgrades.GetByType (parm.Type);
		if ((problem & eShopProblems.E_NOT_ENOUGH_RESOURCES_MONEY) != 0) {
			Init(eCurrency.E_MONEY, stadiumUpgrade.GetNextLevelUpgradePrice(), "not_enough_resources_money_stadium_up_text");
		}
	}

	public void Init (eCurrency type, long resourceCost, string msgAlias)
	{
		if (type == eCurrency.E_MONEY) {
			resourceType = selrizo.ResourceType.MONEY;
			MoneySpr.SetActive(true);
		} else if (type == eCurrency.E_XP) {
			resourceType = selrizo.ResourceType.XP;
			XpSpr.SetActive(true);
		} else if (type == eCurrency.E_UNION_POINTS) {
			resourceType = selrizo.ResourceType.UNION_POINTS;
			UnionSpr.SetActive(true);
		}

		// Cost 1000 with 600 owned gives 400 missing.
		missingResourceCount = (int)(resourceCost - Globals.Instance.State.Resources.GetResourceCount(type));
		// The price is the exchange ratio times the missing amount, at least 1. It is then scaled
		// by log10(cost) minus 1, but never by less than 1. For example, ratio 0.5 and 400 missing
		// give 200; log10(200) - 1 ≈ 1.30, so the price becomes 260. Any cost below 100 keeps a
		// factor of 1.
		boosterCost = Mathf.Max (1, (int)(Globals.Instance.Parms.ExchangePrice.GetCurrentRatio (type) * missingResourceCount));
		boosterCost = (int)(boosterCost * Mathf.Max (Mathf.Log10 (boosterCost) - 1, 1));
		msgLbl.Alias = msgAlias;
		countBusterLbl.text = boosterCost.ToString();
		countResourceLbl.text = missingResourceCount.ToString();
	}

	/// <summary>
	/// Without enough boosters, the boosters problem dialog opens and this one closes. Otherwise
	/// the button is disabled so it cannot send a second request, and the listener is attached
	/// before the exchange request goes to the server.
	/// </summary>
	public void ByResources ()
	{
		if (Globals.Instance.State.Resources.GetResourceCount (eCurrency.E_BOOST) < boosterCost) {
			Utils.ShowProblemDialog(eShopProblems.E_NOT_ENOUGH_BOOSTERS, 0, true);
			Dlg.DestroyDialog ();
		} else {
			MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
			DlgBtn.ButtonEnabled = false;
			EventManager.Instance.addEventListener(InGameEvent.BOOSTER_EXCHANGE_SUCCESS, OnExchangeSuccess);
			SFSllxll.Instance.ExchangeBoostersRequest(resourceType, missingResourceCount);
		}
	}

	/// <summary>
	/// Detaches itself first so that one success event is handled only once, then runs the callback
	/// and closes the dialog.
	/// </summary>
	public void OnExchangeSuccess (ExtentionBehaviour.CallEventArgs arg)
	{
		EventManager.Instance.removeEventListener(InGameEvent.BOOSTER_EXCHANGE_SUCCESS, OnExchangeSuccess);
		if(OnExchange != null) {
			OnExchange();
		} else {
			Debug.LogWarning("No Action on exchange boosters");
		}
		Dlg.DestroyDialog ();
	}
}
