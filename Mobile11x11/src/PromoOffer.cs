/*
 * A base promo offer and its concrete variants. Each one holds a server-supplied active state and
 * end time, plus a per-device shown flag stored in PlayerPrefs. The manager feeds notifications in
 * through UpdateFromSalesNotification and checks CheckConditions and Activated to decide
 * eligibility. It then calls Activate, which marks the offer as shown and raises
 * PROMO_OFFER_ACTIVATED. Disable clears both states and raises PROMO_OFFER_EXPIRED. Subclasses
 * vary the flag key, the dialog shown and any extra conditions.
 */
using UnityEngine;
using selrizo;

public class PromoOffer
{
	public PromoType Type;

	protected bool _active = false;
	protected long _startTime = 0;
	/// <summary>
	/// Defaults to never expiring, so TimeLeft stays positive for offers that never set an end
	/// time.
	/// </summary>
	protected long _endTime = long.MaxValue;

	public PromoOffer()
	{
	}

	public virtual bool Activated
	{
		get
		{
			// A missing key yields -1, so an offer that was never shown reads false; the flag
			// survives restarts because it is saved to PlayerPrefs.
			int val = PlayerPrefs.GetInt(Type.ToString() + "_ACTIVATED", -1);
			return val == 1;
		}

		protected set
		{
			PlayerPrefs.SetInt(Type.ToString() + "_ACTIVATED", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	public bool Active
	{
		get { return _active; }
	}

	public long StartTime
	{
		get { return _startTime; }
	}

	public long EndTime
	{
		get { return _endTime; }
	}

	public long TimeLeft
	{
		get
		{
			// Becomes zero or negative once the game clock reaches EndTime; the manager's Update
			// disables active offers at that point.
			return EndTime - Singleton<Mobile11x11.Globals>.Instance.GetSelravexTime();
		}
	}

	public virtual void Activate()
	{
		Activated = true;
		EventManager.Instance.callEvent(InGameEvent.PROMO_OFFER_ACTIVATED, null);
	}

	public virtual void UpdateFromSalesNotification(object data)
	{
	}

	public virtual bool CheckConditions()
	{
		// The base rule for every offer is that nothing pops up during the tutorial.
		bool isInTutorial = MonoBehaviourSingleton<TutorialController>.Instance.IsInTutorial();
		return !isInTutorial;
	}

	public virtual void Reset()
	{
		// Clears only the persisted flag; the offer keeps its active state.
		Activated = false;
	}

	public virtual void Disable()
	{
		// Both the server state and the shown flag are cleared, so if the offer is re-enabled
		// later it can pop up again.
		_active = false;
		Activated = false;

		EventManager.Instance.callEvent(InGameEvent.PROMO_OFFER_EXPIRED, this);
	}
}

public class DoubleBoostersOffer : PromoOffer
{
	protected int _packId;

	public DoubleBoostersOffer()
	{
		Type = PromoType.DOUBLE_BOOSTERS;
	}

	public int PackId
	{
		get { return _packId; }
	}

	public override void UpdateFromSalesNotification(object data)
	{
		DoubleBoosters dbData = data as DoubleBoosters;

		// Throws if data is not a DoubleBoosters instance; the end time is left at its default.
		_active = dbData.active;
		_packId = dbData.pack_id;
	}
}

public class EuroPromoOffer : PromoOffer
{
	public const int EURO_DISCOUNT = 50;

	public EuroPromoOffer()
	{
		Type = PromoType.EURO;
	}

	public override void UpdateFromSalesNotification(object data)
	{
		Euro dbData = data as Euro;
		_active = dbData.active;
		_endTime = Utils.ConvertServerTimeFromMs(dbData.end_time);
	}

	public override void Activate()
	{
		// The dialog opens before the shown flag is set and the activation event is raised.
		PromoDialog.Show(PromoType.EURO);
		base.Activate();
	}

	public override bool CheckConditions()
	{
		// The euro offer also requires the transfer feature to be available, on top of the base
		// rule that the player is not in the tutorial.
		bool condition = Singleton<Mobile11x11.Globals>.Instance.IsTransferAvailable();
		bool baseCondition = base.CheckConditions();
		return condition && baseCondition;
	}

	public bool CheckPlayerCountry(Mobile11x11.Player player)
	{
		EuroPromoParam paramz = Singleton<Mobile11x11.Globals>.Instance.Parms.PromoParams[PromoType.EURO] as EuroPromoParam;
		// Reads the country list from the parsed EuroPromoParam config, not from the server
		// notification.
		return paramz.CountryIds.Contains(player.CountryID);
	}
}

public class MiniPackOffer : PromoOffer
{
	protected int _packId;
	protected Mobile11x11.Player _player;

	public MiniPackOffer()
	{
		Type = PromoType.MINIPACK;
	}

	public int PackID
	{
		get { return _packId; }
	}

	public Mobile11x11.Player Player
	{
		get { return _player; }
	}
	
	public override bool Activated
	{
		get
		{
			// The pack ID is part of the key, so each new mini-pack from the server counts as not
			// yet shown.
			int val = PlayerPrefs.GetInt(Type.ToString() + "_ACTIVATED_" + _packId, -1);
			return val == 1;
		}

		protected set
		{
			PlayerPrefs.SetInt(Type.ToString() + "_ACTIVATED_" + _packId, value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	public override void Activate()
	{
		if (MonoBehaviourSingleton<TutorialController>.Instance.IsMiniPackPromoFinished())
		{
			PromoDialog.Show(PromoType.MINIPACK);
		}
		
		base.Activate();
	}

	public override void UpdateFromSalesNotification(object data)
	{
		KickersPromo promoData = data as KickersPromo;
		// A notification without details disables the offer, and the previous pack ID, end time
		// and player are kept.
		_active = (promoData.details != null);
		if (!_active)
		{
			Disable();
			return;
		}

		_packId = promoData.details.pack_id;
		_endTime = Utils.ConvertServerTimeFromMs(promoData.details.end_time);
		_player = new Mobile11x11.Player();
		// Only the first kicker in the details becomes the displayed player, dressed in the team's
		// current kit.
		_player.UpdateFromKicker(promoData.details.kickers[0], false);
		_player.KitInfo = Singleton<Mobile11x11.Globals>.Instance.State.Team.Kit;
	}
}

public class NewYearOffer : PromoOffer
{
	public NewYearOffer()
	{
		Type = PromoType.NEWYEAR_DOUBLE_BOOSTERS;
	}

	public override void UpdateFromSalesNotification(object data)
	{
		NewYearPromo nyData = data as NewYearPromo;
		_active = nyData.active;
		if (!_active)
		{
			Disable();
		}
	}

	public override void Activate()
	{
		PromoDialog.Show(PromoType.NEWYEAR_DOUBLE_BOOSTERS);
		base.Activate();
	}

	public override bool Activated
	{
		get
		{
			int val = PlayerPrefs.GetInt(Type.ToString() + "_ACTIVATED", 0);
			// Stores a week number instead of 1, so the flag is true only during the week in which
			// it was set. For example, a flag set in week 2800 reads false from week 2801 on.
			return (CurrentWeekNumber() - val) == 0;
		}

		protected set
		{
			PlayerPrefs.SetInt(Type.ToString() + "_ACTIVATED", value ? CurrentWeekNumber() : 0);
			PlayerPrefs.Save();
		}
	}

	int CurrentWeekNumber()
	{
		System.DateTime startTime = new System.DateTime(1970, 1, 4, 0, 0, 0, 0);
		// Counts whole weeks since Sunday 4 January 1970 in local time, so a new week starts at
		// local midnight going into Sunday; for example, 20 days after that date gives floor(20/7)
		// = 2.
		return Mathf.FloorToInt((float)(System.DateTime.Now - startTime).TotalDays / 7);
	}
}
