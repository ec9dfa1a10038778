/*
 * Manages the transfer market panel, with the grid of players for sale, the resource counters and
 * the timer until the list refreshes. Awake builds the counters panel and may show a help label.
 * Start fills the grid and subscribes to resource and transfer events. Init links the owning
 * TransferDialog and starts the countdown. When the countdown ends the panel fades out behind a
 * preloader until a new list arrives, and then OnTransferUpdate refreshes and restores it.
 * OnDestroy removes every listener that Start, OnEnable and OnTransferUpdate added.
 */
using Mobile11x11;
using Selravex;
using Selravex.UI;
using Selravex.Utils;
using UnityEngine;

public class TransferContent : MonoBehaviour
{
	[SerializeField]
	private UIWidget _widget;

	[SerializeField]
	private SelravexUILabel _heplLabel;

	[SerializeField]
	private PlayersGrid _transferGrid;

	[SerializeField]
	private UIWidget _valuesContainer;

	private UserValues valuesObj;

	private TransferDialog dlg;

	/// <summary>
	/// This is set when a new list arrives while the panel is inactive, and OnEnable then applies
	/// it.
	/// </summary>
	private bool needToRefresh;

	private void Awake()
	{
		valuesObj = SelravexUtils.AddChild<UserValues>(_valuesContainer.gameObject, GlobalVars.UserValuesPath);
		valuesObj.ValuesType = UserValues.Type.Transfer;
		// The container's top anchor is set to the background's height, and the background is then
		// anchored to fill the container.
		_valuesContainer.topAnchor.absolute = (int)((UIWidget)valuesObj.Bg).height;
		((UIRect)valuesObj.Bg).updateAnchors = UIRect.AnchorUpdate.OnEnable;
		((UIRect)valuesObj.Bg).SetAnchor(_valuesContainer.gameObject, 0, 0, 0, 0);
		UpdateCostLabel();
		EventDelegate.Add(valuesObj.RefreshButton.onClick, RefreshList);
		int level = (int)Singleton<Globals>.Instance.State.GetBuilding(eBuildingType.OFFICE).Level;
		TutorialChain currentChain = MonoBehaviourSingleton<TutorialController>.Instance.GetCurrentChain();
		// The help label shows while the office is below level 3, unless the TRANSFER_FINISH
		// tutorial chain is current. When shown, the grid is anchored 37 units below the label.
		if (level < 3 && (currentChain == null || currentChain.Type != eTutorChain.TRANSFER_FINISH))
		{
			_heplLabel.gameObject.SetActive(true);
			_transferGrid.topAnchor.target = _heplLabel.transform;
			_transferGrid.topAnchor.Set(0f, -37f);
		}
	}

	private void UpdateCostLabel(ExtentionBehaviour.CallEventArgs callEventArgs = null)
	{
		valuesObj.RefreshLabel.Format("booster_icon_big", Singleton<Globals>.Instance.State.Transfer.GetNextRefreshPrice());
	}

	private void Start()
	{
		OnScreenResize();
		_transferGrid.CreateGrid(Singleton<Globals>.Instance.State.Transfer.Players, eGameState.E_TRANSFER, true);
		_transferGrid.SetLastFilterBevel();
		// While the TRANSFER_FINISH tutorial chain is active, the grid is emptied.
		if (MonoBehaviourSingleton<TutorialController>.Instance.ChainForType(eTutorChain.TRANSFER_FINISH).Active)
		{
			ClearPlayers();
		}
		UpdateData();
		EventManager.Instance.addEventListener(new InGameEvent[4]
		{
			InGameEvent.XP_COUNT_CHANGE,
			InGameEvent.MONEY_COUNT_CHANGE,
			InGameEvent.BOOST_COUNT_CHANGE,
			InGameEvent.PLAYER_BOUGHT
		}, UpdateData);
		EventManager.Instance.addEventListener(InGameEvent.SFS_TRANSFER_GENERATED, OnTransferUpdate);
		EventManager.Instance.addEventListener(InGameEvent.TRANSFER_QUANTITY_RESET, UpdateCostLabel);
	}

	/// <summary>
	/// OnEnable is called by hand because Unity's own OnEnable ran earlier, when dlg was still null
	/// and the timer was not subscribed.
	/// </summary>
	public void Init(TransferDialog dialog)
	{
		dlg = dialog;
		OnEnable();
	}

	private void OnEnable()
	{
		if (needToRefresh)
		{
			_transferGrid.UpdateData(Singleton<Globals>.Instance.State.Transfer.Players, true);
			needToRefresh = false;
		}
		if (dlg != null)
		{
			GlobalTimer.Instance.addEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, OnTimerTick);
			OnTimerTick();
		}
	}

	private void OnDisable()
	{
		dlg.HideContentPreloader();
		GlobalTimer.Instance.removeEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, OnTimerTick);
	}

	/// <summary>
	/// If the boost check passes at the next refresh price, a confirmation dialog opens. Otherwise
	/// the returned problem is shown in a problem dialog.
	/// </summary>
	private void RefreshList()
	{
		eShopProblems output;
		if (Singleton<Globals>.Instance.CkUpdateTransferByBoost(Singleton<Globals>.Instance.State.Transfer.GetNextRefreshPrice(), out output))
		{
			ConfirmResourceUseDialog.Show(ConfirmResourceUseDialog.ConfirmType.Transfer);
		}
		else
		{
			Utils.ShowProblemDialog(output);
		}
	}

	/// <summary>
	/// The new list is applied at once only if the panel is active, and is otherwise deferred. The
	/// timer listener is added again because OnTimerTick removed it when time ran out. The alpha
	/// and preloader reset undoes what OnTimerTick did at expiry. Tab 0 is selected, and any open
	/// player, buy or sell dialogs are closed, because they may refer to the old list.
	/// </summary>
	private void OnTransferUpdate(ExtentionBehaviour.CallEventArgs callEventArgs)
	{
		Debug.Log("OnTransferUpdate");
		if (base.gameObject.activeSelf)
		{
			_transferGrid.UpdateData(Singleton<Globals>.Instance.State.Transfer.Players, true);
			GlobalTimer.Instance.addEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, OnTimerTick);
		}
		else
		{
			needToRefresh = true;
		}
		Preloader.Instance.Hide();
		UpdateCostLabel();
		dlg.HideContentPreloader();
		_widget.alpha = 1f;
		dlg.SelectTab(0);
		CloseDialog<PlayerProfileDialog>();
		CloseDialog<ConfirmTransferDialog>();
		CloseDialog<ConfirmSellDialog>();
	}

	/// <summary>
	/// Destroys the open dialog of type T, if there is one.
	/// </summary>
	private static void CloseDialog<T>() where T : MainDialog
	{
		T moduleComponent = SelravexUIRoot.Instance.GetModuleComponent<T>();
		if (moduleComponent != null)
		{
			moduleComponent.DestroyDialog();
		}
	}

	private void OnDestroy()
	{
		GlobalTimer.Instance.removeEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, OnTimerTick);
		EventManager.Instance.removeEventListener(InGameEvent.XP_COUNT_CHANGE, UpdateData);
		EventManager.Instance.removeEventListener(InGameEvent.MONEY_COUNT_CHANGE, UpdateData);
		EventManager.Instance.removeEventListener(InGameEvent.BOOST_COUNT_CHANGE, UpdateData);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_BOUGHT, UpdateData);
		EventManager.Instance.removeEventListener(InGameEvent.SFS_TRANSFER_GENERATED, OnTransferUpdate);
		EventManager.Instance.removeEventListener(InGameEvent.TRANSFER_QUANTITY_RESET, UpdateCostLabel);
	}

	/// <summary>
	/// The player counter shows the current squad size over the maximum, for example 18/25.
	/// </summary>
	private void UpdateData(ExtentionBehaviour.CallEventArgs callEventArgs = null)
	{
		valuesObj.MoneyItem.Label.text = Utils.FormatNumber(Singleton<Globals>.Instance.State.Resources.GetResourceCount(eCurrency.E_MONEY), 1000000.0);
		valuesObj.BoosterItem.Label.text = Singleton<Globals>.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST).ToString();
		((UILabel)valuesObj.PlayerItem.Label).text = Singleton<Globals>.Instance.State.Team.TeamList.Count + "/" + Singleton<Globals>.Instance.State.Team.MaxTeamSize;
	}

	/// <summary>
	/// Updates the countdown each second. At zero it hides the panel, shows the dialog's preloader
	/// and stops ticking until OnTransferUpdate resumes it.
	/// </summary>
	private void OnTimerTick(ExtentionBehaviour.CallEventArgs callEventArgs = null)
	{
		Utils.FormatTime((int)Singleton<Globals>.Instance.State.Transfer.TimeLeft, valuesObj.TimeItem.Label, "time");
		if (Singleton<Globals>.Instance.State.Transfer.TimeLeft <= 0)
		{
			_widget.alpha = 0f;
			dlg.ShowContentPreloader();
			GlobalTimer.Instance.removeEventListener(GlobalTimer.UPDATE_DELTA_S_EVENT, OnTimerTick);
		}
	}

	public void OnScreenResize()
	{
		if (_heplLabel.gameObject.activeSelf)
		{
			// The help label is kept 80 units narrower than the grid.
			_heplLabel.width = _transferGrid.width - 80;
		}
		BroadcastMessage("ResetAndUpdateAnchors", SendMessageOptions.DontRequireReceiver);
		valuesObj.OnScreenResize();
	}

	public void ClearPlayers()
	{
		_transferGrid.UpdateData(new System.Collections.Generic.List<TransferSlot>(), true);
	}
}
