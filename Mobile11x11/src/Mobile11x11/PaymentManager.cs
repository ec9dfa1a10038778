/*
 * Turns server payment and booster events into local game state and purchase analytics. Init
 * subscribes the handlers to the event manager. Booster events overwrite the stored booster count
 * and add VIP boosters. A completed payment shows the result to the player, records a subscription
 * if one was bought, and reports revenue to Facebook and AppsFlyer. The completion handler reads
 * currentPackInfo, so whoever starts a purchase must set that field before the server's completion
 * event arrives.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

using static ExtentionBehaviour;

using Mobile11x11;
using selrizo;

namespace Mobile11x11
{
	public class PaymentManager
	{
		/// <summary>
		/// Pack being bought; OnPurchase reads its type and ID unconditionally, so it must be set
		/// before the completion event fires.
		/// </summary>
		public PackInfo currentPackInfo;

		public PaymentManager()
		{

		}

		public void Init()
		{
			Debug.Log("Payment Manager Init");
			EventManager.Instance.addEventListener(InGameEvent.SFS_BOOSTER_CHANGE, ProcessBoosterChange);
			EventManager.Instance.addEventListener(InGameEvent.SFS_BOOSTER_PAYMENT_CHANGE, ProcessBoosterPaymentChange);
			EventManager.Instance.addEventListener(InGameEvent.SFS_SUBSCRIPTION_BOUGHT, ProcessSubscription);
			EventManager.Instance.addEventListener(InGameEvent.SFS_COMPLETE_PAYMENT, OnPurchase);
		}

		/// <summary>
		/// Detaches the booster and subscription handlers that Init added.
		/// </summary>
		public void Reset()
		{
			EventManager.Instance.removeEventListener(InGameEvent.SFS_BOOSTER_CHANGE, ProcessBoosterChange);
			EventManager.Instance.removeEventListener(InGameEvent.SFS_BOOSTER_PAYMENT_CHANGE, ProcessBoosterPaymentChange);
			EventManager.Instance.removeEventListener(InGameEvent.SFS_SUBSCRIPTION_BOUGHT, ProcessSubscription);
		}

		public void RequestBuyItem(int id)
		{

		}

		public void ProcessBoosterChange(ExtentionBehaviour.CallEventArgs arg)
		{
			BoostersChange boostersChange = arg.Content as BoostersChange;
			Debug.Log(string.Format("ProcessBoosterChange: {0} - {1}, bonus - {2}", boostersChange.boosters, boostersChange.delta, 0));
			// The server value is treated as the new total, so the stored count is overwritten
			// rather than changed by delta; delta is only logged.
			Singleton<Globals>.Instance.State.Resources.SetResourceCount(eCurrency.E_BOOST, boostersChange.boosters);
		}

		public void ProcessBoosterPaymentChange(ExtentionBehaviour.CallEventArgs arg)
		{
			PaymentBoostersChange paymentChange = arg.Content as PaymentBoostersChange;

			Debug.Log(string.Format("ProcessBoosterChange: {0} - {1}, bonus - {2}", paymentChange.profile_boosters, paymentChange.vip_boosters, 0));
			
			// Profile boosters replace the stored total, whereas VIP boosters are added on top of
			// the VIP rank's existing pool.
			Singleton<Globals>.Instance.State.Resources.SetResourceCount(eCurrency.E_BOOST, paymentChange.profile_boosters);
			Singleton<Globals>.Instance.State.VipRank.AddBoosters(paymentChange.vip_boosters, false);
		}

		public void ProcessSubscription(CallEventArgs arg)
		{
			PaymentBoostersChange boostersChange = arg.Content as PaymentBoostersChange;

			Debug.Log(string.Format("ProcessSubscription", 0));
			Singleton<Globals>.Instance.State.VipRank.AddBoosters(boostersChange.vip_boosters, false);
		}

		void OnPurchase(CallEventArgs arg)
		{
			// The event payload is the purchase outcome as a boxed bool; any other payload type
			// throws at this cast.
			bool success = (bool)arg.Content;

			// On the main GUI scene the result dialog opens at once; in any other scene the flag
			// read by MainGUI is set instead, so the result can be shown later.
			if (SceneManager.GetActiveScene().name == "main_gui")
				Utils.ShowPaymentResultDialog(success);
			else
				MainGUI.ShowPaymentResult = true;

			// A subscription is recorded only when the payment succeeded and the pack being bought
			// is a subscription pack.
			if (currentPackInfo.PackType == ePackType.SUBSCRIPTION && success == true)
				Singleton<Globals>.Instance.State.Subscriptions.AddSubscription(currentPackInfo.ID);

			// Trigger Facebook purchase event
			if (success)
			{
				VerificationPack pack = Singleton<Globals>.Instance.Parms.Products.GetVerificationPack(currentPackInfo.ID);
				if (pack != null)
				{
					string code = string.Empty;
					float price = 0.0f;
					// A LocalPrice of 0 falls back to the base Price. For example, LocalPrice 0
					// with Price 4.99 reports 4.99, while LocalPrice 3.49 reports 3.49; both
					// branches send the same currency code.
					if (pack.LocalPrice == 0.0f)
					{
						code = pack.CurrencyCode;
						price = pack.Price;
					}
					else
					{
						code = pack.CurrencyCode;
						price = pack.LocalPrice;
					}

					Debug.Log("FB " + price + " " + code);
					Facebook.Unity.FB.LogPurchase(price, code, null);
					
					// The same price and currency sent to Facebook go to AppsFlyer, together with
					// the pack name and store product ID.
					var dict = new Dictionary<string, string>();
					dict.Add(AFInAppEvents.REVENUE, price.ToString());
					dict.Add(AFInAppEvents.CONTENT_TYPE, pack.Name);
					dict.Add(AFInAppEvents.CONTENT_ID, pack.ProductID);
					dict.Add(AFInAppEvents.CURRENCY, code);
			
					AppsFlyer.trackRichEvent(AFInAppEvents.PURCHASE, dict);
				}
			}
		}
	}
}
