/*
 * Dialog shown when a specialist type is busy; it offers to open the specialists screen or to pay
 * boosters to finish the cheapest running process of that type at once. Show mounts the dialog,
 * whose Awake adds the content panel, then hands the type to the content, sets a per-type title
 * and calls Init. Init subscribes to the events that end such a process, each of which closes the
 * dialog, and adds the paid button only when a nonzero cost exists, refreshing its label on every
 * global timer tick. OnDestroy removes the same subscriptions by reading _type.
 */
using static ExtentionBehaviour;
using Mobile11x11;
using Selravex.UI;
using Selravex.Utils;
using UnityEngine;
using selrizo;
using Building = Mobile11x11.Building;

public class InsufficientSpecDialog : MainDialog
{
	private SpecialistType _type;
	private InsufficientSpecContent _insufficientSpecContent;
	/// <summary>
	/// GetFreePrice chooses these skip targets, and FreeSpec tries them in the order player,
	/// building, stadium upgrade.
	/// </summary>
	private StadiumUpgrade _stadiumUpgradeToSkip;
	private Building _buildingToSkip;
	private Player _playerToSkip;
	/// <summary>
	/// Null when nothing can be skipped; in that case UpdateSkipButton is never subscribed.
	/// </summary>
	private DialogButton _btnFree;

	public static InsufficientSpecDialog Show(SpecialistType specType, Player player = null)
	{
		InsufficientSpecDialog insufficientSpecDialog = SelravexUIRoot.Instance.Mount<InsufficientSpecDialog>("insufficient_spec_dialog", null);
		insufficientSpecDialog._playerToSkip = player;
		insufficientSpecDialog._insufficientSpecContent.SetType(specType);
		// A scout, or any type without a branch, keeps the generic title set in Awake.
		if (specType == SpecialistType.BUILDER)
		{
			insufficientSpecDialog.Title = "builder_busy_dialog_title";
		}
		else if (specType == SpecialistType.COACH)
		{
			insufficientSpecDialog.Title = "coache_busy_dialog_title";
		}
		else if (specType == SpecialistType.VETERAN)
		{
			insufficientSpecDialog.Title = "veteran_busy_dialog_title";
		}
		else if (specType == SpecialistType.DOCTOR)
		{
			insufficientSpecDialog.Title = "doctor_busy_dialog_title";
		}
		else if (specType == SpecialistType.SURGEON)
		{
			insufficientSpecDialog.Title = "surgeon_busy_dialog_title";
		}
		insufficientSpecDialog.Init(specType);
		return insufficientSpecDialog;
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		Title = "insufficient_spec_dialog_title";
		_insufficientSpecContent = AddContent<InsufficientSpecContent>(GlobalVars.InsufficientSpecContentPath);
		SetContentPad(70, 70, 80, 78);
	}

	public void Init(SpecialistType specType)
	{
		_type = specType;
		// Each type subscribes to its own end events; OnDestroy must remove exactly the same set,
		// and it picks them by the same _type.
		switch (_type)
		{
		case SpecialistType.BUILDER:
			EventManager.Instance.addEventListener(InGameEvent.BUILDING_UPGRADE_END, OnTimerEnd);
			break;
		case SpecialistType.COACH:
			EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END, OnTimerEnd);
			EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END_WITHOUT_COOLDOWN, OnTimerEnd);
			break;
		case SpecialistType.VETERAN:
			EventManager.Instance.addEventListener(InGameEvent.MASTER_CLASS_TRAINING_END, OnTimerEnd);
			EventManager.Instance.addEventListener(InGameEvent.MASTER_CLASS_TRAINING_TIME_END, OnTimerEnd);
			break;
		case SpecialistType.DOCTOR:
		case SpecialistType.SURGEON:
			// Medical types hear every healing end, but OnCurrentTimerEnd closes the dialog only
			// for the tracked player.
			EventManager.Instance.addEventListener(InGameEvent.PLAYER_HEALING_END, OnCurrentTimerEnd);
			break;
		}
		DialogButton dialogButton = Utils.CreateDialogButton();
		dialogButton.Type = ButtonType.DialogBlue;
		EventDelegate.Add(dialogButton.Button.onClick, GoToSpec);
		dialogButton.Label.Alias = "specialists_dialog_title";
		dialogButton.Label.DefaultObjectOffsetY = 6;
		dialogButton.Sound = null;
		int price;
		// GetFreePrice also records the target to skip; a return of 0 means nothing qualifies, so
		// only the specialists button is added.
		if (GetFreePrice(out price) > 0)
		{
			_btnFree = Utils.CreateDialogButton();
			_btnFree.Type = ButtonType.DialogGreen;
			EventDelegate.Add(_btnFree.Button.onClick, FreeSpec);
			_btnFree.Label.Alias = "string_image_value58";
			AddButtons(_btnFree, dialogButton);
			// Called once directly so the label is filled before the first timer tick.
			UpdateSkipButton(null);
			GlobalTimer.Instance.addEventListener(0, UpdateSkipButton);
			EventManager.Instance.addEventListener(InGameEvent.PLAYER_INJURY_TYPE_CHANGE, OnInjuryTypeChange);
		}
		else
		{
			_btnFree = null;
			AddButtons(dialogButton);
		}
	}

	private void OnInjuryTypeChange(CallEventArgs arg)
	{
		// When the tracked player's injury type changes, this dialog closes and the heal dialog
		// opens for that player instead.
		if (arg.Content == _playerToSkip)
		{
			DestroyDialog(null);
			Utils.ShowHealPlayerDialog(_playerToSkip);
		}
	}

	private int GetFreePrice(out int timeLeft)
	{
		// Starts at int.MaxValue so any real cost wins the first comparison; if it is never
		// lowered, 0 is returned.
		int lowestCost = int.MaxValue;
		timeLeft = 0;
		switch (_type)
		{
		case SpecialistType.BUILDER:
			foreach (Building building in Globals.Instance.State.Buildings)
			{
				int buildingCost = int.MaxValue;
				if (building.Process == eBuildProcessType.E_UPGRADING)
				{
					buildingCost = Globals.Instance.GetBuildingBoostCost(building.TimeLeft);
					// Strict less-than keeps the first target on ties, e.g. two buildings costing
					// 4 keep the first one.
					if (buildingCost < lowestCost)
					{
						lowestCost = buildingCost;
						_buildingToSkip = building;
						timeLeft = Mathf.CeilToInt(building.TimeLeft);
					}
				}
			}
			foreach (StadiumUpgrade upgrade in Globals.Instance.State.StadiumUpgrades.UpgradesUnderConstruction)
			{
				int upgradeCost = Globals.Instance.GetBuildingBoostCost(upgrade.TimeLeft);
				// Stadium upgrades are checked after buildings, so an upgrade wins only when
				// strictly cheaper, and then the building target is cleared. E.g. with a building
				// costing 5 and an upgrade costing 3, the upgrade is chosen and timeLeft becomes
				// its rounded-up time.
				if (upgradeCost < lowestCost)
				{
					lowestCost = upgradeCost;
					_stadiumUpgradeToSkip = upgrade;
					timeLeft = Mathf.CeilToInt(upgrade.TimeLeft);
					_buildingToSkip = null;
				}
			}
			break;
		case SpecialistType.COACH:
			foreach (Player player in Globals.Instance.State.Team.TeamList)
			{
				if (player.Process == ePlayerProcessType.E_TRAINING)
				{
					int trainingCost = Globals.Instance.GetPlayerBoostCost(player.ProcessTime);
					if (trainingCost < lowestCost)
					{
						lowestCost = trainingCost;
						_playerToSkip = player;
						timeLeft = Mathf.CeilToInt(player.ProcessTime);
					}
				}
			}
			break;
		case SpecialistType.VETERAN:
			foreach (Player player2 in Globals.Instance.State.Team.TeamList)
			{
				// Only players with master-class time left are candidates; their finish cost comes
				// from the player itself.
				if (player2.MasterClassTrainTime > 0f)
				{
					int finishMasterClassTrainCost = player2.FinishMasterClassTrainCost;
					if (finishMasterClassTrainCost < lowestCost)
					{
						lowestCost = finishMasterClassTrainCost;
						_playerToSkip = player2;
						timeLeft = Mathf.CeilToInt(player2.MasterClassTrainTime);
					}
				}
			}
			break;
		case SpecialistType.DOCTOR:
		case SpecialistType.SURGEON:
			lowestCost = _playerToSkip.FinishHealingCost;
			timeLeft = Mathf.CeilToInt(_playerToSkip.InjuryTimeLeft);
			break;
		}
		// E.g. a lowest cost of 12 returns 12, while no candidate leaves int.MaxValue and returns
		// 0.
		return (lowestCost < int.MaxValue) ? lowestCost : 0;
	}

	public void GoToSpec()
	{
		Building building = Globals.Instance.State.Buildings.Find((Building b) => b.Type == eBuildingType.OFFICE);
		// With a built office the specialists dialog opens; without one, every dialog closes and
		// the office building is selected instead.
		if (building.Level > 0u)
		{
			SpecialistsDialog.Show();
			DestroyDialog(null);
		}
		else
		{
			SoundManager.Instance.PlayFX(GlobalVars.SoundButtonClick, false, 1f);
			Utils.DestroyAllDialogs(false);
			CenterMenu.Instance.SelectBuilding(building, false);
		}
	}

	public void FreeSpec()
	{
		if (_playerToSkip != null)
		{
			SkipPlayer();
		}
		else if (_buildingToSkip != null)
		{
			SkipBuilding();
		}
		else if (_stadiumUpgradeToSkip != null)
		{
			SkipStadiumUpgrade();
		}
	}

	private void OnTimerEnd(CallEventArgs args)
	{
		DestroyDialog(null);
	}

	/// <summary>
	/// Unlike OnTimerEnd, this handler closes the dialog only when the event concerns the tracked
	/// player.
	/// </summary>
	private void OnCurrentTimerEnd(CallEventArgs args)
	{
		if (args.Content == _playerToSkip)
		{
			DestroyDialog(null);
		}
	}

	protected override void OnDestroy()
	{
		switch (_type)
		{
		case SpecialistType.BUILDER:
			EventManager.Instance.removeEventListener(InGameEvent.BUILDING_UPGRADE_END, OnTimerEnd);
			break;
		case SpecialistType.COACH:
			EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END, OnTimerEnd);
			EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END_WITHOUT_COOLDOWN, OnTimerEnd);
			break;
		case SpecialistType.VETERAN:
			EventManager.Instance.removeEventListener(InGameEvent.MASTER_CLASS_TRAINING_END, OnTimerEnd);
			EventManager.Instance.removeEventListener(InGameEvent.MASTER_CLASS_TRAINING_TIME_END, OnTimerEnd);
			break;
		case SpecialistType.DOCTOR:
		case SpecialistType.SURGEON:
			EventManager.Instance.removeEventListener(InGameEvent.PLAYER_HEALING_END, OnCurrentTimerEnd);
			break;
		}
		// Removed even when Init added no paid button, so both branches of Init are covered.
		GlobalTimer.Instance.removeEventListener(0, UpdateSkipButton);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_INJURY_TYPE_CHANGE, OnInjuryTypeChange);
		base.OnDestroy();
	}

	private void SkipPlayer()
	{
		// Each type runs its own availability check; on failure the reported problem is shown
		// instead of a request being sent.
		eShopProblems problem = eShopProblems.E_NONE;
		bool available = false;
		switch (_type)
		{
		case SpecialistType.COACH:
			available = Globals.Instance.CkTrainAvailabilityByBoost(_playerToSkip, out problem);
			break;
		case SpecialistType.VETERAN:
			available = Globals.Instance.CkMasterClassSkipAvailability(_playerToSkip, out problem);
			break;
		case SpecialistType.DOCTOR:
		case SpecialistType.SURGEON:
		{
			int healCost;
			available = Globals.Instance.CkPlayerHealAvailabilityByCost(_playerToSkip, out problem, out healCost);
			break;
		}
		}
		if (available)
		{
			switch (_type)
			{
			case SpecialistType.COACH:
				SFSllxll.Instance.RequestBoostTraining(_playerToSkip);
				break;
			case SpecialistType.VETERAN:
				SoundManager.Instance.PlayFX(GlobalVars.SoundButtonClick, false, 1f);
				SFSllxll.Instance.MasterClassBoostTrainingRequest(_playerToSkip);
				break;
			case SpecialistType.DOCTOR:
			case SpecialistType.SURGEON:
				SFSllxll.Instance.HealInjuryRequest(_playerToSkip);
				break;
			}
		}
		else
		{
			Utils.ShowProblemDialog(problem, 0f, true, null);
		}
	}

	private void SkipBuilding()
	{
		int buildingBoostCost = Globals.Instance.GetBuildingBoostCost(_buildingToSkip.TimeLeft);
		// The cost is recomputed from the current time left, and the finish goes ahead only when
		// that cost is below the booster count; otherwise a not-enough-boosters problem is shown.
		if (buildingBoostCost < Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST))
		{
			Globals.Instance.FinishBuildingProcess(_buildingToSkip, buildingBoostCost);
		}
		else
		{
			Utils.ShowProblemDialog(eShopProblems.E_NOT_ENOUGH_BOOSTERS, 0f, true, null);
		}
	}

	private void SkipStadiumUpgrade()
	{
		int buildingBoostCost = Globals.Instance.GetBuildingBoostCost(_stadiumUpgradeToSkip.TimeLeft);
		if (buildingBoostCost < Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST))
		{
			Globals.Instance.FinishPartBuildingProcess(_stadiumUpgradeToSkip.Parm, buildingBoostCost);
		}
		else
		{
			Utils.ShowProblemDialog(eShopProblems.E_NOT_ENOUGH_BOOSTERS, 0f, true, null);
		}
	}

	private void UpdateSkipButton(CallEventArgs args)
	{
		int timeLeft;
		int freePrice = GetFreePrice(out timeLeft);
		// Recomputed on every tick, so the shown time and price follow the running process, and
		// the chosen target can change as the times fall.
		_btnFree.Label.Format(Utils.FormatTime(timeLeft, null, "time", true, null, false, 2), "booster_icon_big", freePrice);
	}
}
