/*
 * Holds a sale offering a pack of kicker players, filled from a sales notification, with its
 * activated flag kept in PlayerPrefs under a key built from the promo type and pack id. Activated
 * depends on _packId, so it reflects the pack last loaded by UpdateFromSalesNotification.
 */
using UnityEngine;
using System.Collections.Generic;
using Mobile11x11;
using selrizo;

public class ThreeKickersOffer : PromoOffer {

    protected int _packId;
    protected List<Mobile11x11.Player> _players;

    public ThreeKickersOffer() 
    {
        Type = PromoType.THREE_KICKERS;
    }

    public int PackID
    {
        get {
            return _packId;
        }
    }

    public List<Mobile11x11.Player> Players {
        get {
            return _players;
        }
    }

    public override bool Activated 
    {
        get 
        {
            // The -1 default makes a pack with no stored flag read as not activated, just like a
            // stored 0.
            int val = PlayerPrefs.GetInt(Type.ToString()+"_ACTIVATED_" + _packId, -1);
            return val == 1;
        }
        protected set 
        {
            PlayerPrefs.SetInt(Type.ToString()+"_ACTIVATED_" + _packId, value ? 1:0);
            PlayerPrefs.Save();
        }
    }

    public override void Activate() 
    {
		// The dialog shows only after the starter promo is finished, but base.Activate runs either
		// way.
		if (TutorialController.Instance.IsStarterPromoFinished())
			PromoDialog.Show(PromoType.THREE_KICKERS);

        base.Activate();
    }

    public override void UpdateFromSalesNotification(object data) 
    {
        var sale = data as KickersPromo;

        // With no details, Disable runs and the earlier pack id, end time and players stay as they
        // were.
        _active = sale.details != null;
        if(!_active)
        {
            Disable();
            return;
        }

        _packId = sale.details.pack_id;

        _endTime = Utils.ConvertServerTimeFromMs(sale.details.end_time);

        _players = new List<Mobile11x11.Player>();
        foreach(var k in sale.details.kickers)
        {
            var p = new Mobile11x11.Player();
            p.UpdateFromKicker(k, false);
            // Each kicker takes the current team kit.
            p.KitInfo = Globals.Instance.State.Team.Kit;
            _players.Add(p);
        }
    }
}
