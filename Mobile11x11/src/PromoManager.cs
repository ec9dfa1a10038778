/*
 * Keeps one offer object per promo type, creates and refreshes these objects from server
 * notifications, and decides when an offer pops up. Every update raises PROMO_OFFERS_UPDATED, and
 * that event, along with dialog, main-GUI and tutorial events, triggers CheckPromoToActivate. That
 * check activates at most one eligible offer, and only on a blank main screen. Update must be
 * polled so that offers whose end time has passed get disabled. ParsePromoParam builds the
 * matching static parameter object from a YAML node, and GetPlayerDiscount combines the euro offer
 * with those parameters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static ExtentionBehaviour;
using Mobile11x11;
using selrizo;
using Selravex.Yaml;

public class PromoManager
{
	/// <summary>
	/// Offers are created on their first notification and never removed; expired offers stay in the
	/// map as inactive entries.
	/// </summary>
	private Dictionary<PromoType, PromoOffer> _promoOffers = new Dictionary<PromoType, PromoOffer>();

	public PromoManager()
	{
		// Any of these events re-runs the activation check. PROMO_OFFER_ACTIVATED is in the list,
		// so activating one offer immediately triggers a check for the next.
		EventManager.Instance.addEventListener(new InGameEvent[]
		{
			InGameEvent.DIALOG_CLOSED,
			InGameEvent.MAIN_GUI_OPEN,
			InGameEvent.PROMO_OFFERS_UPDATED,
			InGameEvent.SFS_TUTORIAL_PROGRESS_UPDATE,
			InGameEvent.TUTORIAL_STEP_DONE,
			InGameEvent.PROMO_OFFER_ACTIVATED
		}, CheckPromoToActivate);
	}

	/// <summary>
	/// Each non-null section of the notification creates its offer if it is absent and then updates
	/// it; sections that are absent leave existing offers untouched.
	/// </summary>
	public void UpdatePromoOffers(PromoNotification promoNotification)
	{
		if (promoNotification.double_boosters != null)
		{
			if (!_promoOffers.ContainsKey(PromoType.DOUBLE_BOOSTERS))
			{
				_promoOffers.Add(PromoType.DOUBLE_BOOSTERS, new DoubleBoostersOffer());
			}
			_promoOffers[PromoType.DOUBLE_BOOSTERS].UpdateFromSalesNotification(promoNotification.double_boosters);
		}

		if (promoNotification.euro != null)
		{
			if (!_promoOffers.ContainsKey(PromoType.EURO))
			{
				_promoOffers.Add(PromoType.EURO, new EuroPromoOffer());
			}
			_promoOffers[PromoType.EURO].UpdateFromSalesNotification(promoNotification.euro);
		}

		if (promoNotification.three_kickers != null)
		{
			if (!_promoOffers.ContainsKey(PromoType.THREE_KICKERS))
			{
				_promoOffers.Add(PromoType.THREE_KICKERS, new ThreeKickersOffer());
			}
			_promoOffers[PromoType.THREE_KICKERS].UpdateFromSalesNotification(promoNotification.three_kickers);
		}

		if (promoNotification.mini_pack != null)
		{
			if (!_promoOffers.ContainsKey(PromoType.MINIPACK))
			{
				_promoOffers.Add(PromoType.MINIPACK, new MiniPackOffer());
			}
			_promoOffers[PromoType.MINIPACK].UpdateFromSalesNotification(promoNotification.mini_pack);
		}

		if (promoNotification.new_year_promo != null)
		{
			if (!_promoOffers.ContainsKey(PromoType.NEWYEAR_DOUBLE_BOOSTERS))
			{
				_promoOffers.Add(PromoType.NEWYEAR_DOUBLE_BOOSTERS, new NewYearOffer());
			}
			_promoOffers[PromoType.NEWYEAR_DOUBLE_BOOSTERS].UpdateFromSalesNotification(promoNotification.new_year_promo);
		}

		EventManager.Instance.callEvent(InGameEvent.PROMO_OFFERS_UPDATED, null);
	}

	/// <summary>
	/// An unknown or not-yet-created type is ignored, but the updated event is still raised.
	/// </summary>
	public void UpdatePromoOffer(PromoType type, object data)
	{
		PromoOffer offer;
		_promoOffers.TryGetValue(type, out offer);
		if (offer != null)
		{
			offer.UpdateFromSalesNotification(data);
		}

		EventManager.Instance.callEvent(InGameEvent.PROMO_OFFERS_UPDATED, null);
	}

	public PromoOffer GetOffer(PromoType type)
	{
		// An inactive offer is reported as null, the same as a missing one.
		return _promoOffers.ContainsKey(type) && _promoOffers[type].Active ? _promoOffers[type] : null;
	}

	public T GetOffer<T>(PromoType type) where T : PromoOffer
	{
		PromoOffer offer;
		if (_promoOffers.TryGetValue(type, out offer) && offer.Active)
		{
			// Also returns null when the stored offer is not of type T.
			return offer as T;
		}

		return null;
	}

	public bool PromoIsActive(PromoType type)
	{
		PromoOffer offer;
		if (_promoOffers.TryGetValue(type, out offer))
		{
			return offer.Active;
		}

		return false;
	}

	public void CheckPromoToActivate(CallEventArgs args)
	{
		List<PromoOffer> availablePromoOffers = new List<PromoOffer>();
		foreach (KeyValuePair<PromoType, PromoOffer> offer in _promoOffers)
		{
			PromoOffer promoOffer = offer.Value;
			// An offer is eligible when its own conditions pass, the server marked it active, and
			// its persisted shown flag is not yet set.
			if (promoOffer.CheckConditions() && promoOffer.Active && !promoOffer.Activated)
			{
				availablePromoOffers.Add(promoOffer);
			}
		}

		if (availablePromoOffers.Count > 0 && Utils.IsBlankMainScreen())
		{
			// Only the first eligible offer in dictionary enumeration order is activated. Its
			// Activate raises PROMO_OFFER_ACTIVATED, which re-enters this method; there that offer
			// is skipped because Activated is now true.
			availablePromoOffers[0].Activate();
		}
	}

	public static PromoParam ParsePromoParam(Node node)
	{
		// The YAML key must match a PromoType member name exactly; for example, a key of EURO
		// selects EuroPromoParam, and Enum.Parse throws for an unknown name.
		PromoType type = (PromoType)(int)System.Enum.Parse(typeof(PromoType), node.GetKey());
		PromoParam param = null;
		switch (type)
		{
			case PromoType.DOUBLE_BOOSTERS:
				param = new DoubleBoostersPromoParam();
				break;
			case PromoType.EURO:
				param = new EuroPromoParam();
				break;
			case PromoType.THREE_KICKERS:
				param = new ThreeKickersPromoParam();
				break;
			case PromoType.MINIPACK:
				param = new MiniPackPromoParam();
				break;
			case PromoType.NEWYEAR_DOUBLE_BOOSTERS:
				param = new NewYearPromoParam();
				break;
		}

		param.Type = type;
		param.Parse(node);

		return param;
	}

	public int GetPlayerDiscount(Mobile11x11.Player player)
	{
		if (_promoOffers.ContainsKey(PromoType.EURO))
		{
			EuroPromoOffer euroOffer = (_promoOffers[PromoType.EURO] != null) ? _promoOffers[PromoType.EURO] as EuroPromoOffer : null;
			// Checks TimeLeft rather than Active. For example, the discount is 50 for a player
			// whose country ID is in the euro config while the end time is still ahead, and 0
			// otherwise.
			if (euroOffer != null && euroOffer.TimeLeft > 0 && euroOffer.CheckPlayerCountry(player))
			{
				return EuroPromoOffer.EURO_DISCOUNT;
			}
		}

		return 0;
	}

	public List<PromoOffer> GetActivePromoOffers()
	{
		List<PromoOffer> offers = new List<PromoOffer>();

		foreach (KeyValuePair<PromoType, PromoOffer> offer in _promoOffers)
		{
			if (offer.Value.Active)
			{
				offers.Add(offer.Value);
			}
		}

		return offers;
	}

	/// <summary>
	/// Clears only each offer's persisted shown flag, so offers can pop up again; their active
	/// state and end times are kept.
	/// </summary>
	public void ResetPromoSettings()
	{
		foreach (KeyValuePair<PromoType, PromoOffer> offer in _promoOffers)
		{
			offer.Value.Reset();
		}
	}

	public void Update()
	{
		foreach (KeyValuePair<PromoType, PromoOffer> offer in _promoOffers)
		{
			// An offer whose end time was never set stays at long.MaxValue, so it never expires
			// here.
			if (offer.Value.Active && offer.Value.TimeLeft <= 0)
			{
				offer.Value.Disable();
			}
		}
	}
}
