/*
 * Sale tab of the transfer dialog. It shows the team's players in a grid above a resource bar with
 * money, boosters, squad size, time left and the refresh price. Start creates the bar, anchors it
 * to the bottom of this object, and anchors the grid's bottom to the bar. It then fills the grid
 * and subscribes to resource, buy and sell events and to the global timer. OnDestroy removes every
 * one of those subscriptions, so the handlers never run against a destroyed object.
 */
using UnityEngine;
using Mobile11x11;
using Selravex;
using Selravex.Utils;

public class TransferSaleContent : MonoBehaviour
{
	public TransferSaleContent() {}

    [SerializeField]
    private PlayersGrid _transferGrid;
    
    private UserValues userValues;

    private void Start()
    {
        userValues = SelravexUtils.AddChild<UserValues>(gameObject, GlobalVars.UserValuesPath);
        userValues.ValuesType = UserValues.Type.Transfer;

        userValues.Bg.leftAnchor.Set(transform, 0, 0);
        userValues.Bg.rightAnchor.Set(transform, 1, 0);
        userValues.Bg.bottomAnchor.Set(transform, 0, 0);
        // The top anchor is offset by the bar's own height, so the bar keeps its height while it
        // is pinned to the bottom and stretched across the full width.
        userValues.Bg.topAnchor.Set(transform, 0, userValues.Bg.height);

        _transferGrid.bottomAnchor.Set(userValues.transform, 1, 0);
        _transferGrid.CreateGrid(Globals.Instance.State.Team.TeamList, eGameState.E_TRANSFER, true);
        _transferGrid.SetLastFilterBevel();
        
        // One call subscribes UpdateData to five events, while OnDestroy removes them one at a
        // time. PLAYER_BOUGHT also updates the grid through its own handler.
        EventManager.Instance.addEventListener(new InGameEvent[] { InGameEvent.XP_COUNT_CHANGE, InGameEvent.MONEY_COUNT_CHANGE, InGameEvent.BOOST_COUNT_CHANGE, InGameEvent.PLAYER_BOUGHT, InGameEvent.PLAYER_SOLD} , UpdateData);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_BOUGHT, OnPlayerBought);
        GlobalTimer.Instance.addEventListener(0, OnTimerTick);
        EventDelegate.Add(userValues.RefreshButton.onClick, OnRefreshClick);

        // Both labels are filled once right away, so the bar is not empty until the first event or
        // timer tick arrives.
        UpdateData(null);
        OnTimerTick(null);
        OnScreenResize();
    }

    private void OnDestroy()
    {
        EventManager.Instance.removeEventListener(InGameEvent.XP_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.MONEY_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.BOOST_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_BOUGHT, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_BOUGHT, OnPlayerBought);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SOLD, UpdateData);
        GlobalTimer.Instance.removeEventListener(0, OnTimerTick);
    }

    private void UpdateData(ExtentionBehaviour.CallEventArgs callEventArgs = null)
    {
        userValues.MoneyItem.Label.text = Utils.FormatNumber(Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MONEY), 1000000);
        userValues.BoosterItem.Label.text = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST).ToString();
        // Shows the squad size against the limit, for example "18/25".
        userValues.PlayerItem.Label.text = Globals.Instance.State.Team.TeamList.Count.ToString() + "/" + Globals.Instance.State.Team.MaxTeamSize;
    }

    private void OnPlayerBought(ExtentionBehaviour.CallEventArgs callEventArgs)
    {
        // The event content is read as a TransferSlot, and the newly bought player is found in the
        // team list by its PlayerId and appended to the grid.
        Player player = Globals.Instance.State.Team.TeamList.Find(p => p.PlayerId == (callEventArgs.Content as TransferSlot).PlayerId);
        _transferGrid.AddPlayer(player, true);
    }
    
    private void OnTimerTick(ExtentionBehaviour.CallEventArgs callEventArgs = null)
    {
        // The remaining time is truncated to whole seconds before it is formatted into the time
        // label.
        Utils.FormatTime((int)(Globals.Instance.State.Transfer.TimeLeft), userValues.TimeItem.Label, "time");
        userValues.RefreshLabel.Format("booster_icon_big", Globals.Instance.State.Transfer.GetNextRefreshPrice());
    }

    private void OnRefreshClick()
    {
        eShopProblems problem;
        // The check runs against the next refresh price. It opens the confirmation dialog on
        // success and otherwise shows the reason reported through problem.
        if (Globals.Instance.CkUpdateTransferByBoost(Globals.Instance.State.Transfer.GetNextRefreshPrice(), out problem))
            ConfirmResourceUseDialog.Show(ConfirmResourceUseDialog.ConfirmType.Transfer);
        else
           Utils.ShowProblemDialog(problem);
    }

    public void OnScreenResize()
    {
        // BroadcastMessage reaches every child, and DontRequireReceiver stops errors on children
        // that have no ResetAndUpdateAnchors method.
        BroadcastMessage("ResetAndUpdateAnchors", SendMessageOptions.DontRequireReceiver);
        userValues.OnScreenResize();
    }
}
