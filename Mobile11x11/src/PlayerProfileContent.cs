/*
 * A Unity panel that shows one player's profile and lets the user spend skill points on a working
 * copy before saving them to the real player. Assigning Player builds everything: child widgets,
 * one progress bar and plus button per skill, and the rarity, perk, price and button states chosen
 * by Type, so Type must be set first. Awake must already have created the three dialog buttons. A
 * single action button means heal, finish training, save or train. SetupActionBtn, UpdateTime and
 * OnActionClick pick among these in the same priority order, and event listeners added in
 * setupSell are removed in OnDestroy.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Library11x11;
using selrizo;
using Mobile11x11;
using Selravex;
using Selravex.UI;
using Selravex.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using Skill = Library11x11.Skill;
using ePlayerRarity = Mobile11x11.eRarity;

public class PlayerProfileContent : MonoBehaviour
{
	/// <summary>
	/// Gap between a skill bar's right end and its plus button; the setter adds it to the bar width
	/// and half the button sprite's width, minus one, to place the button's centre.
	/// </summary>
	private const int skillsTablePlusPadX = 4;
	
	/// <summary>
	/// Outfield skill bars in display order; used unless the player's primary position is GK.
	/// </summary>
	private static readonly PlayerProgressBar.ValueType[] types = new PlayerProgressBar.ValueType[] {
		PlayerProgressBar.ValueType.Tackling,
		PlayerProgressBar.ValueType.Passing,
		PlayerProgressBar.ValueType.Athleticism,
		PlayerProgressBar.ValueType.Shooting,
		PlayerProgressBar.ValueType.Technical
	};

	/// <summary>
	/// Goalkeeper skill bars used instead of the outfield set; Athleticism appears in both.
	/// </summary>
	private static readonly PlayerProgressBar.ValueType[] gk_types = new PlayerProgressBar.ValueType[] {
		PlayerProgressBar.ValueType.Reaction,
		PlayerProgressBar.ValueType.OneOnOne,
		PlayerProgressBar.ValueType.Athleticism,
		PlayerProgressBar.ValueType.Positioning,
		PlayerProgressBar.ValueType.GkTechnical
	};

	/// <summary>
	/// Selects the layout and which buttons are shown; only Transfer and PlayersList react to the
	/// sell/buy click.
	/// </summary>
	public enum ProfileType
	{
		PlayersList,
		Transfer,
		Builder,
		Opponent
	}

	[NonSerialized]
	public PlayerProfileDialog Dialog;

	[SerializeField]
	UITable _table;

	PlayerProfileAvatar _avatar;

	PlayerPosition _position;

	PlayerTalent _talent;

	PlayerPerks _perks;

	PlayerLevel _level;

	[SerializeField]
	DialogButtonCreator _actionBtnCreator;

	[SerializeField]
	DialogButtonCreator _cancelSkillsBtnCreator;

	[SerializeField]
	DialogButtonCreator _sellOrBuyBtnCreator;

	[SerializeField]
	SelravexUILabel _actionLbl;

	[SerializeField]
	SelravexUILabel _priceLbl;

	[SerializeField]
	SelravexUILabel _priceTxt;

	[SerializeField]
	SelravexUILabel _rarityLbl;

	[SerializeField]
	SelravexUISprite _rarityBack;
	
	[SerializeField]
	SelravexUILabel _addLvlRarityLbl;

	[SerializeField]
	SelravexUILabel _addLvlPerkLbl;

	[SerializeField]
	SelravexUILabel _skillPointsCount;

	List<UIButton> skillPlusButtons;
	List<PlayerProgressBar> _skillProgressBars;

	DialogButton _actionBtn;

	DialogButton _cancelSkillsBtn;

	DialogButton _sellOrBuyBtn;
	
	// player can be changed after some actions,
	// need to save changes only after OK click
	bool _save = false;

	/// <summary>
	/// True while UpdateTime is subscribed to the global cancellable timer, so repeated
	/// SetupActionBtn calls don't subscribe twice; UpdateTime clears it when no countdown is
	/// needed.
	/// </summary>
	bool _timerActive = false;

	[SerializeField]
	GameObject _botLines;

	[NonSerialized]
	public ProfileType Type = ProfileType.PlayersList;

	/// <summary>
	/// Working copy changed by plus clicks; _player only changes in OnSaveClick, and
	/// OnCancelSkillsClick restores this copy from _player.
	/// </summary>
	Player _playerCopy;

	Player _player;

	/// <summary>
	/// Buttons are created here because the Player setter and setupSell configure them; cancel
	/// skills stays hidden until a point has been spent.
	/// </summary>
	void Awake ()
	{
		_actionBtn = _actionBtnCreator.CreateButton();
		_cancelSkillsBtn = _cancelSkillsBtnCreator.CreateButton();
		_cancelSkillsBtn.gameObject.SetActive(false);

		_sellOrBuyBtn = _sellOrBuyBtnCreator.CreateButton();
	}

	public Player Player
	{ 
		get{ return _player;}
		// Each assignment adds new child widgets and appends to the bar and button lists without
		// clearing them.
		set
		{ 
			_player = value;
			_playerCopy = new Player(_player);

			// Unspent points at open put the panel straight into save mode, so the action button
			// offers save instead of train.
			if (_playerCopy.SkillPoints > 0)
			{
				_save = true;
			}

			_avatar = _avatar = SelravexUtils.AddChild<PlayerProfileAvatar>(this.gameObject, GlobalVars.PlayerProfileAvatarPath);
			_avatar.transform.localPosition = new Vector3(-449, 214, 0);
			_avatar.Player = _player;

			_position = SelravexUtils.AddChild<PlayerPosition>(this.gameObject, GlobalVars.PlayerPositionBigPath);
			_position.transform.localPosition = new Vector3(408, 536, 0);
			_position.Player = _player;
			SelravexUtils.AdjustDepth(_position.gameObject, 5, true);

			_talent = SelravexUtils.AddChild<PlayerTalent>(this.gameObject, GlobalVars.PlayerTalentBigPath);
			_talent.transform.localPosition = new Vector3(406, 403, 0);
			_talent.Player = _player;
			SelravexUtils.AdjustDepth(_talent.gameObject, 5, true);

			_perks = _perks = SelravexUtils.AddChild<PlayerPerks>(_botLines, GlobalVars.PlayerPerksPath);
			var grid = _perks.GetComponent<UIGrid>();
			grid.pivot = UIWidget.Pivot.Center;
			_perks.transform.localPosition = new Vector3(253, 160, 0);
			_perks.Type = PlayerPerks.eType.BIG;
			_perks.Player = _player;
			SelravexUtils.AdjustDepth(_perks.gameObject, 5, true);

			_level = _level = SelravexUtils.AddChild<PlayerLevel>(_botLines, GlobalVars.PlayerLevelPath);
			_level.transform.localPosition = new Vector3(248, 24, 0);
			_level.Player = _player;
			_level.hintCreator.enabled = true;
			SelravexUtils.AdjustDepth(_level.gameObject, 5, true);

			if (skillPlusButtons == null)
			{
				skillPlusButtons = new List<UIButton>();
			}

			if (_skillProgressBars == null)
			{
				_skillProgressBars = new List<PlayerProgressBar>();
			}

			UIButton btn = null;
			PlayerProgressBar bar = null;

			// The primary position alone decides which five skills get bars and plus buttons.
			bool isGK = _playerCopy.Position.GetPrimaryPosition() == Positions.GK;
			var usedTypes = isGK? gk_types : types;

			foreach(PlayerProgressBar.ValueType type in usedTypes)
			{
				bar = Utils.AddPlayerProgressBar(_table.gameObject, _playerCopy, type);
				// Opponent bars are 20 pixels narrower, and the plus buttons follow that width.
				bar.Width = Type == ProfileType.Opponent? 760 : 780;
				_skillProgressBars.Add(bar);

				btn = SelravexUtils.AddChild<UIButton>(bar.gameObject, GlobalVars.PlusButtonPath);
				// Example: bar width 780 and sprite width 40 give x = 780 + 20 + 4 - 1 = 803.
				btn.transform.localPosition = new Vector3(bar.Width + btn.GetComponent<SelravexUISprite>().width / 2
				                                          + skillsTablePlusPadX - 1, 0);
				btn.transform.localScale = new Vector3(1.22f, 1.20f, 1);

				// All plus buttons share OnPlusClick, which finds the skill from the bar the
				// button is parented to.
				UIEventListener.Get(btn.gameObject).onClick += OnPlusClick;
				skillPlusButtons.Add(btn);
			}

			// Anchors and table layout are refreshed once, after all bars exist, so every row is
			// placed.
			Utils.UpdateAnchors(_table.gameObject);
			_table.Reposition();

			if (_player.SkillPoints > 0)
			{
				_skillPointsCount.Alias = "player_skill_points";
			}
			else 
			{
				_skillPointsCount.Alias = "player_skills";
			}

			SkillButtonsUpdate();
			SetupRarity();

			// The bonus perk level widget is added only when the bonus is positive; otherwise its
			// label is hidden.
			if (_player.AdditionalLevelForPerk > 0)
			{
				var level = SelravexUtils.AddChild<PlayerLevel>(_addLvlPerkLbl.gameObject, GlobalVars.PlayerLevelPath);
				level.transform.localPosition = new Vector3(32f, 0, 0);
				level.Lvl = _player.AdditionalLevelForPerk;

				level.hintCreator.Alias = "tip_player_perks_bonus";
				level.hintCreator.enabled = true;
				SelravexUtils.AdjustDepth(level.gameObject, 5, true);
			}
			else 
			{
				_addLvlPerkLbl.gameObject.SetActive(false);
			}


			switch (Type) 
			{
				// Transfer skips setupSell, so no event listeners are registered and
				// SetupActionBtn never runs; the price icon depends on the slot's PriceType.
				case ProfileType.Transfer :

					_sellOrBuyBtn.Label.Alias = "buy";
					TransferSlot oTransferPlayer = _player as TransferSlot;
					
					_priceLbl.Format(oTransferPlayer.PriceType == ResourceType.BOOSTERS? "booster_icon_big" :  "money_icon_big", oTransferPlayer.Price);
					
					_actionBtn.gameObject.SetActive(false);
					_actionLbl.gameObject.SetActive(false);

				break;

				case ProfileType.PlayersList :
					setupSell(Player.HasInjury? false : true); // can't sell injured players'
				break;

				case ProfileType.Builder :
					setupSell(false); // can't sell another players'
				break;

				// Opponent moves the widgets into its own layout and, like Transfer, skips
				// setupSell and its listeners.
				case ProfileType.Opponent :
					_addLvlRarityLbl.transform.localPosition = new Vector3(590, 285, 0);
					_addLvlPerkLbl.transform.localPosition = new Vector3(590, 161, 0);

					_avatar.transform.localPosition = new Vector3(-558, 214, 0);
					_position.transform.localPosition = new Vector3(291, 550, 0);
					_talent.transform.localPosition = new Vector3(297, 403, 0);

					_actionBtn.gameObject.SetActive(false);
					_sellOrBuyBtn.gameObject.SetActive(false);
				break;
			}
		}
	}

	/// <summary>
	/// Below base building level 3 the button fires instead of sells and the price is hidden;
	/// otherwise it shows SellPrice. This is the only place listeners are registered.
	/// </summary>
	void setupSell(bool buttonEnabled)
	{
		if (Globals.Instance.GetBuildingLevel(eBuildingType.BASE) < 3)
		{
			_sellOrBuyBtn.Label.Alias = "fire";
			_priceLbl.gameObject.SetActive(false);
			_priceTxt.gameObject.SetActive(false);
		}
		else 
		{
			_sellOrBuyBtn.Label.Alias = "sell";
			_priceLbl.Format("union_points", _player.SellPrice);
		}

		_sellOrBuyBtn.ButtonEnabled = buttonEnabled;

		SetupActionBtn();
		SetupListeners();
	}

	/// <summary>
	/// Non-common rarity gets a bold label, a background sprite chosen by RarityId, white text and
	/// a bonus level widget; common rarity hides the bonus label.
	/// </summary>
	void SetupRarity()
	{
		var rarity = Globals.Instance.Parms.RarityParams.GetPlayerRarityById(_player.RarityId);
		string alias = Localization.Get(rarity.Alias).String.ToLower();

		if (rarity.Rarity != ePlayerRarity.COMMON)
		{
			alias = "[b]" + alias + "[/b]";
			_rarityBack.gameObject.SetActive(true);
			_rarityBack.spriteName = "rarity_back_" + _player.RarityId;

			_rarityLbl.color = Color.white;

			var level = SelravexUtils.AddChild<PlayerLevel>(_addLvlRarityLbl.gameObject, GlobalVars.PlayerLevelPath);
			level.transform.localPosition = new Vector3(32f, 0, 0);
			level.Lvl = _player.AdditionalLevelForRarity;

			level.hintCreator.Alias = "tip_player_rarity_bonus";
			level.hintCreator.enabled = true;
			SelravexUtils.AdjustDepth(level.gameObject, 5, true);
		}
		else 
		{
			_addLvlRarityLbl.gameObject.SetActive(false);
		}

		_rarityLbl.text = alias;
	}

	/// <summary>
	/// Branches are tried in order: injury (unless unsaved changes exist), training, save, train.
	/// The optional argument lets it also serve as the manager XP change handler.
	/// </summary>
	void SetupActionBtn(ExtentionBehaviour.CallEventArgs callEventArgs = null)
	{
		// Injury is ignored while _save is set, so an injured player with pending points still
		// reaches the save branch.
		if (_player.HasInjury && !_save)
		{
			_actionLbl.gameObject.SetActive(true);
			_actionLbl.Alias = "injury_time";

			_actionBtn.Label.Alias = "heal";

			_actionBtn.Type = ButtonType.DialogGreen;
			// Heal stays visible but disabled when viewing an opponent.
			_actionBtn.ButtonEnabled = !(Type == ProfileType.Opponent);

			// Called at once so the label is filled before the first timer tick.
			UpdateTime();
			if (!_timerActive)
			{
				_timerActive = true;
				GlobalTimer.Instance.addEventListener((int)Constants.timer.CALLTYPE.CANCELLABLE_TIMER, UpdateTime);
			}
		}
		else if (_player.Process == ePlayerProcessType.E_TRAINING) 
		{
			_actionLbl.transform.localPosition = new Vector3(525, _actionLbl.transform.localPosition.y, 0);
			_actionLbl.gameObject.SetActive(true);
			_actionLbl.Alias = "action_finish_train";

			_actionBtn.Type = ButtonType.DialogGreen;
			_actionBtn.ButtonEnabled = true;
			_actionBtn.Label.Alias = "string_image_value58";

			UpdateTime();
			if (!_timerActive)
			{
				_timerActive = true;
				GlobalTimer.Instance.addEventListener((int)Constants.timer.CALLTYPE.CANCELLABLE_TIMER, UpdateTime);
			}

		}
		else if (_save) // need to save player
		{
			_actionLbl.gameObject.SetActive(false);
			// Save stays disabled until every point in the copy is spent; with 3 points and 2
			// spent it is still off.
			if (_playerCopy.SkillPoints > 0)
			{
				_actionBtn.Label.Alias = "save";
				_actionBtn.ButtonEnabled = false;
			}
			else 
			{
				_actionBtn.Label.Alias = "save";
				_actionBtn.Type = ButtonType.DialogGreen;
				_actionBtn.ButtonEnabled = true;

				EventManager.Instance.callEvent(InGameEvent.TUTORIAL_SHOW_ARROW);
			}
		}
		else // money to train
		{
			_actionLbl.transform.localPosition = new Vector3(525, _actionLbl.transform.localPosition.y, 0);
            _actionLbl.gameObject.SetActive(true);
			_actionLbl.Alias = "action_train";

			_actionBtn.Label.Alias = "image_value47";
			_actionBtn.Type = ButtonType.DialogBlue;
			// Cost depends on the player's level and talent.
			_actionBtn.Label.Format("xp_icon_big", Globals.Instance.GetTrainCost(_player.Level, (int)_player.Talent));

			eShopProblems problem;
			// Only a manager level shortage disables the button; other problems leave it enabled
			// so OnTrainClick can show a dialog for them.
			if (!Globals.Instance.CkTrainAvailability(_player, out problem))
			{
			    if ((problem & eShopProblems.E_NOT_ENOUGH_MANAGER_LEVEL) != 0)
                {
					_actionBtn.Label.Format("manager_icon_big", Globals.Instance.GetManagerlevelToTrain(_player));
                    _actionBtn.ButtonEnabled = false;

					// The collider is switched on after disabling, so the button keeps a collider
					// while shown disabled.
					_actionBtn.GetComponent<Collider>().enabled = true;
				}
				else 
				{
					_actionBtn.ButtonEnabled = true;
				}
			}
			else 
			{
				_actionBtn.ButtonEnabled = true;
			}
		}
	}

	void SetupCancelSkillsButton()
	{
		// True once at least one point is spent, for example 5 on the player and 3 on the copy.
		bool enabled = _player.SkillPoints > _playerCopy.SkillPoints;

		_cancelSkillsBtn.gameObject.SetActive(enabled);
	}

	/// <summary>
	/// Each listener here has a matching removal in OnDestroy.
	/// </summary>
	void SetupListeners()
	{
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_START, TrainStart);
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END, TrainEnd);
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_HEALING_END, HealEnd);
		EventManager.Instance.addEventListener(InGameEvent.MANAGER_XP_COUNT_CHANGE, SetupActionBtn);
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_SOLD, OnPlayerSold);
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_SELL_REQUESTED, OnPlayerSellRequested);
	}

	void SkillButtonsUpdate()
	{
		foreach (var btn in skillPlusButtons)
		{
			if (Type != ProfileType.Opponent)
			{
				// Plus buttons are usable only while the copy still has points.
				btn.isEnabled = _playerCopy.SkillPoints > 0;
			}
			else 
			{
				btn.gameObject.SetActive(false);
			}
		}

		_skillPointsCount.Format(_playerCopy.SkillPoints.ToString());
	}

	void OnPlusClick(GameObject go)
	{
		// Guards against clicks after the last point is spent.
		if (_playerCopy.SkillPoints <= 0)
		{
			return;
		}

		if (!TutorialController.Instance.IsAfterSkillsAdjustment())
		{
			EventManager.Instance.callEvent(InGameEvent.TUTORIAL_STEP_DONE);
		}

		// Each plus button is created as a child of its bar, so the parent holds the bar and its
		// skill type.
		PlayerProgressBar bar = go.transform.parent.GetComponent<PlayerProgressBar>();

		switch (bar.Type)
		{
			case PlayerProgressBar.ValueType.Tackling :
				_playerCopy.setSkill(Skill.Tackling, _playerCopy.getSkill(Skill.Tackling) + 1);
			break;
			
			case PlayerProgressBar.ValueType.Passing :
				_playerCopy.setSkill(Skill.Passing, _playerCopy.getSkill(Skill.Passing) + 1);
			break;
			
			case PlayerProgressBar.ValueType.Athleticism :
				_playerCopy.setSkill(Skill.Athleticism, _playerCopy.getSkill(Skill.Athleticism) + 1);
			break;
			
			case PlayerProgressBar.ValueType.Shooting :
				_playerCopy.setSkill(Skill.Shooting, _playerCopy.getSkill(Skill.Shooting) + 1);
			break;
			
			case PlayerProgressBar.ValueType.Technical :
				_playerCopy.setSkill(Skill.Technical, _playerCopy.getSkill(Skill.Technical) + 1);
			break;

			case PlayerProgressBar.ValueType.OneOnOne :
				_playerCopy.setSkill(Skill.OneOnOne, _playerCopy.getSkill(Skill.OneOnOne) + 1);
			break;
			
			case PlayerProgressBar.ValueType.Reaction :
				_playerCopy.setSkill(Skill.Reaction, _playerCopy.getSkill(Skill.Reaction) + 1);
			break;
			
			case PlayerProgressBar.ValueType.GkTechnical :
				_playerCopy.setSkill(Skill.GkTechnical, _playerCopy.getSkill(Skill.GkTechnical) + 1);
			break;

			case PlayerProgressBar.ValueType.Positioning :
				_playerCopy.setSkill(Skill.Positioning, _playerCopy.getSkill(Skill.Positioning) + 1);
			break;
		}

		// The point is taken after raising the skill; no upper limit on the skill is checked here.
		_playerCopy.SkillPoints--;

		bar.UpdateData();

		// Refreshes buttons, cancel visibility and the action button, which may switch to an
		// enabled save once points reach zero.
		SkillButtonsUpdate();
		SetupCancelSkillsButton();
		SetupActionBtn();

		SoundManager.Instance.PlayFX(GlobalVars.SoundButtonClick);
	}

	void OnDestroy()
	{
		// Removes every listener, including ones a Transfer or Opponent panel never added.
		GlobalTimer.Instance.removeEventListener((int)Constants.timer.CALLTYPE.CANCELLABLE_TIMER, UpdateTime);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_START, TrainStart);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END, TrainEnd);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_HEALING_END, HealEnd);
		EventManager.Instance.removeEventListener(InGameEvent.MANAGER_XP_COUNT_CHANGE, SetupActionBtn);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SOLD, OnPlayerSold);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SELL_REQUESTED, OnPlayerSellRequested);
	}

	/// <summary>
	/// Timer tick: shows injury time left (empty at zero) or training time with its finish cost.
	/// When neither applies it unsubscribes and clears _timerActive, so a later SetupActionBtn can
	/// subscribe again.
	/// </summary>
	void UpdateTime(ExtentionBehaviour.CallEventArgs arg = null)
	{
		if (_player.HasInjury && !_save)
		{
			_actionLbl.Format("clock_icon", _player.InjuryTimeLeft > 0? Utils.FormatTime((int)_player.InjuryTimeLeft) : string.Empty);
			_actionLbl.transform.localPosition = new Vector3(623f, _actionLbl.transform.localPosition.y, 0);
		}
		else if (_player.Process == ePlayerProcessType.E_TRAINING)
		{
			_actionLbl.transform.localPosition = new Vector3(525, _actionLbl.transform.localPosition.y, 0);
			_actionBtn.Label.Format(Utils.FormatTime((int)_player.ProcessTime),
			                        "booster_icon_big", _player.FinishProcessCost);
		}
		else 
		{
			_actionLbl.transform.localPosition = new Vector3(525, _actionLbl.transform.localPosition.y, 0);
			_timerActive = false;
			GlobalTimer.Instance.removeEventListener((int)Constants.timer.CALLTYPE.CANCELLABLE_TIMER, UpdateTime);
		}
	}

	void TrainStart(ExtentionBehaviour.CallEventArgs arg)
	{
		// Events carry a player; only the same object as _player is handled.
		if (arg.Content == _player)
		{
			SetupActionBtn();
		}
	}

	void TrainEnd(ExtentionBehaviour.CallEventArgs arg)
	{
		if (arg.Content == _player)
		{
			_save = true;

			// Only the point count is synced into the copy; its skills are not recopied here.
			_playerCopy.SkillPoints = _player.SkillPoints;
             
            SetupActionBtn();

			// Bars are refreshed through the table's children rather than _skillProgressBars.
			List<Transform> progressBars = _table.GetChildList();
			foreach (Transform pb in progressBars)
			{
				pb.GetComponent<PlayerProgressBar>().UpdateData();
			}

			_skillPointsCount.Alias = "player_skill_points";

			SkillButtonsUpdate();

			long price = _player.SellPrice;
			// The price shows 0 below base level 3, matching setupSell hiding it there.
			if (Globals.Instance.GetBuildingLevel(eBuildingType.BASE) < 3)
			{
				price = 0;
			}

			_priceLbl.Format("union_points", price);
		}
	}

	void HealEnd(ExtentionBehaviour.CallEventArgs arg)
	{
		if (arg.Content == _player)
		{
			SetupActionBtn();

			if (_sellOrBuyBtn != null)
			{
				// Selling is re-enabled only when healed and not in Builder mode.
				_sellOrBuyBtn.ButtonEnabled = !_player.HasInjury && Type != ProfileType.Builder;
			}
		}
	}

	void OnPlayerSold(ExtentionBehaviour.CallEventArgs args)
	{
		// Closes the dialog on any PLAYER_SOLD event; the arguments are not examined.
		Dialog.DestroyDialog();
	}

	void OnPlayerSellRequested(ExtentionBehaviour.CallEventArgs args)
	{
		_sellOrBuyBtn.ButtonEnabled = false;
	}

	public void OnTrainClick()
	{
		eShopProblems problem;

		// Problems are checked in order: manager level, then coach; anything else opens a resource
		// dialog that retries this method.
		if (Globals.Instance.CkTrainAvailability(_player, out problem))
		{
			SoundManager.Instance.PlayFX(GlobalVars.SoundButtonClick);
			SFSllxll.Instance.PlayerTrainingRequest(_player);

			// Disabled until a training start event makes SetupActionBtn re-enable it in the
			// training branch.
			_actionBtn.ButtonEnabled = false;
		}
		else if ((problem & eShopProblems.E_NOT_ENOUGH_MANAGER_LEVEL) != 0)
	    {
			MessageDialog mesDialog = Utils.ShowMessageDialog("attention", "low_m_level_train", true, true);
			mesDialog.Label.Format(Globals.Instance.GetManagerlevelToTrain(_player));
		}
	    else if ((problem & eShopProblems.E_NOT_ENOUGH_COACH) != 0)
	    {
	        Utils.ShowProblemDialog(problem);
	    }
		else
	    {
            NotEnoughResourcesDialog.Show(problem, _player, OnTrainClick);
	    }
	}

	public void OnTrainFinishClick()
	{
		// A negative finish cost stops the request; only a training process can be finished here.
		if (_player.FinishProcessCost < 0)
			return;

        switch (_player.Process)
        {
            case ePlayerProcessType.E_TRAINING :
                eShopProblems problem;
                if (Globals.Instance.CkTrainAvailabilityByBoost(_player, out problem))
                {
                    SFSllxll.Instance.RequestBoostTraining(_player);
                    _actionBtn.ButtonEnabled = false;
                   
                }
                else
                {
                    Utils.ShowProblemDialog(problem);
                }
            break;
        }
	}

    private void OnHealClick()
    {
        Utils.ShowHealPlayerDialog(_player);
    }

    /// <summary>
    /// Uses the same order as SetupActionBtn, so the click matches what the button shows.
    /// </summary>
    public void OnActionClick()
	{
		if (_player.HasInjury && !_save)
		{
			OnHealClick();
		} 
		else if (_player.Process == ePlayerProcessType.E_TRAINING) 
		{
			OnTrainFinishClick();
		}
		else if (_save) // need to save player
		{
			OnSaveClick();
		}
		else 
		{
			OnTrainClick();
		}
	}

	public void OnCancelSkillsClick()
	{
		// Restores both the points and the skills from _player, discarding all unsaved spending.
		_playerCopy.SkillPoints = _player.SkillPoints;
		_playerCopy.CopySkills(_player);

		UpdateSkills();

		EventManager.Instance.callEvent(InGameEvent.TUTORIAL_STEP_CANCEL);
	}

	/// <summary>
	/// Buttons and bars are refreshed before the cancel and action buttons that depend on the
	/// copy's point count.
	/// </summary>
	void UpdateSkills()
	{
		SkillButtonsUpdate();
		UpdateProgressBars();
		SetupCancelSkillsButton();
		SetupActionBtn();
	}

	public void OnSellOrBuyClick()
	{
		// Builder and Opponent panels do nothing on this click.
		switch (Type)
		{
			case ProfileType.Transfer :
				Utils.TryBuyPlayer(_player as TransferSlot);
			break;
				
			case ProfileType.PlayersList :
				Utils.TrySellPlayer(_player, Globals.Instance.State.Team.TeamList);
			break;
		}
	}

	void OnSaveClick()
	{
		// Copies skills and points back to the real player before sending it to the server.
		_player.CopySkills(_playerCopy);
		_player.SkillPoints = _playerCopy.SkillPoints;

        SFSllxll.Instance.RequestUpdateKicker(_player);

		// Cleared before UpdateSkills so the action button leaves the save branch.
		_save = false;

		UpdateSkills();

		SoundManager.Instance.PlayFX(GlobalVars.SoundButtonClick);
		EventManager.Instance.callEvent(InGameEvent.PLAYER_SKILLS_SAVED, _player);
		// In the skills tutorial step the dialog closes immediately after saving.
		if (TutorialController.Instance.IsAfterSkillsAdjustment())
		{
			Dialog.DestroyDialog();
			EventManager.Instance.callEvent(InGameEvent.TUTORIAL_STEP_DONE);
		}

		_skillPointsCount.Alias = "player_skills";
	}

	void UpdateProgressBars()
	{
		foreach (PlayerProgressBar bar in _skillProgressBars)
		{
			bar.UpdateData();
		}
	}
}
