/*
 * Runs a team-builder screen whose body switches among four panels: scheme, tactics, roles and
 * opponent info. In PvP modes it also runs the opponent search and the ready flow. Start reads the
 * mode from the dialog, registers event listeners, branches per mode, then picks the first panel
 * and sizes the field. A found match, whether from the server event or the bot timer, goes through
 * OnPvPMatchReceived, which stores the opponent, sets the countdown and locks Back/Close. The
 * ready paths set a one-time latch, save field, roles and tactics, and hand off by mode; OnDestroy
 * stops any search, removes listeners and saves the scheme.
 */
using System;
using System.Collections;
using Selravex.Utils;
using UnityEngine;
using Selravex.UI;
using selrizo;
using selrizo;
using Mobile11x11;

/// <summary>
/// Сontroller of builder content screens
/// </summary>
public class BuilderContent : ExtentionBehaviour
{
	/// <summary>
	/// Selects what SelectPanel shows and which encyclopedia key OnInfoClick opens.
	/// </summary>
	private enum ChoicePanel
	{
		Scheme,
		Tactics,
		Role,
		Opponent
	};
	
    /// <summary>
    /// One wait object is reused by RotateLoaderIndicator on every loop step instead of allocating
    /// a new one each time.
    /// </summary>
    private WaitForSeconds _waitInstruction = new WaitForSeconds(0.04f);
    [SerializeField]
    private UIWidget _widget;
    [SerializeField]
    private SelravexUISprite _bg;
    [SerializeField]
    [Header("Scheme")]
    private UIWidget _scheme;
    [SerializeField]
    private FieldInScheme _field;
    [Header("Misc")]
    [SerializeField]
    private BuilderOpponentInfo    _opponentInfo;
    [SerializeField]
    private BuilderTactics         _tactics;
    [SerializeField]
    private BuilderRolesContent    _rolesContent;
	[SerializeField]
	private UIWidget _playerGrid;
	[SerializeField]
	private PlayersGrid _playerGridControl;
    [SerializeField]
    [Header("Tabs")]
    private UIButton btnScheme;
    [SerializeField]
    private UIButton btnTactics;
    [SerializeField]
    private UIButton btnRole;
    [SerializeField]
    private UIButton btnFindOpponent;
    [SerializeField]
    private UIButton btnOpponent;
    [SerializeField]
    private UISprite btnOpponentPressed;
    [SerializeField]
    [Header("Buttons")]
    private UITable  btnTable;
    [SerializeField]
    private UIButton btnClose;
    [SerializeField]
    private UIButton btnBack;
    [SerializeField]
    private UIButton btnInfo;
    [SerializeField]
    [Header("Misc")]
    private EnergyRegenBooster regenerationPanel;
    [SerializeField]
    private GameObject substitutionPanel;
    [SerializeField]
    private UISprite loader;
    [SerializeField]
    private SelravexUILabel opponentLabel;
     [SerializeField]
    private SelravexUILabel opponentPressedLabel;
	[SerializeField]
	private BuilderBotButtonCntr _botBtnCntr;
	/// <summary>
	/// Set by OnScreenResize to where the scheme width lies between MIN_SCHEME_WIDTH and
	/// MAX_SCHEME_WIDTH; floored at 0 but not capped at 1.
	/// </summary>
	public float FieldScalePercent;
    
      [NonSerialized]
    public BaseDialog Dialog;
    [NonSerialized]
    public eGameState BuilderType;
	
    private ChoicePanel _choicePanel;
	
    /// <summary>
    /// True from StartSearch until StopSearchOpponent or a received match; controls btnFindOpponent
    /// visibility and makes OnDestroy stop the server search.
    /// </summary>
    private bool _opponentSearchInProgress = false;
    /// <summary>
    /// The 5-second bot fallback, used only when DebugUI.UseBotInPvp is on; Update ticks either
    /// this or _timerToBreakSearch, chosen by the same flag.
    /// </summary>
    private SimpleTimer _timer;
    private SimpleTimer _timerToBreakSearch;

    private float _anchor;
    private MatchRestoreManager _restoreMatch;
    /// <summary>
    /// Starts true so the opponent tab shows in non-league modes; only the league path without a
    /// restore clears it until a match arrives.
    /// </summary>
    private bool _opponentFound = true;
    private SelravexUIScrollView _playerScroll;
	
    /// <summary>
    /// Set by OnReady and OnPseudoArrangementReady; all three public ready entry points return
    /// early once it is set, so the save-and-start flow runs at most once per screen.
    /// </summary>
    bool _onReadyClick = false;
	
    public bool PlayTabsSound = true;
    [Space]
    public float FieldScaleFactor = 1.0f;
	
	private const float _segmentRotateTime			= 0.04f;
	/// <summary>
	/// Player grid bottom offsets: the larger one leaves room for the regen panel and is also
	/// applied for substitution mode in Start.
	/// </summary>
	private const int PLAYERS_GRID_ANCHOR_FOR_ACTIVE_PANEL = 145;
	private const int PLAYERS_GRID_ANCHOR = 24;
	
	// For field scaling
    private const float SCHEME_SCALE_FACTOR = 0.5029412f;
    private const float MIN_WIDGET_WIDTH = 2014f;
    private const float MIN_SCHEME_WIDTH = 722f;
    private const float MAX_SCHEME_WIDTH = 1064f;
	// For grid ui scaling
	private const float GRID_UI_SCALE_FACTOR = 0.285f;
	
	/// <summary>
	/// Pixel limit for the opponent name in both opponent tab labels; longer names are clipped with
	/// an ellipsis.
	/// </summary>
	private const int MAX_TEAM_NAME_WIDTH_FOR_TAB = 354;
	
	
	///////////
	//
	// SEC: public properties
	//
	///////////
	
	public EnergyRegenBooster RegenPanel { get { return regenerationPanel; } }
	public FieldInScheme Field { get { return _field; } }
	public BuilderTactics Tactics { get { return _tactics; } }
	public BuilderRolesContent RolesContent { get { return _rolesContent; } }
	public SelravexUISprite Bg { get { return _bg; } }
	
    public GameObject TabButtonsContainer { get { return btnScheme.transform.parent.gameObject; } }
    public UITable BtnTable { get { return btnTable; } }
    public UIWidget PlayerGrid { get { return _playerGrid; } }

    public bool IsLocked
    { 
        // The Close button's enabled state stands for the lock, since SetActiveBackCloseButtons
        // always toggles Back and Close together.
        get {return  !btnClose.isEnabled;}
    }
	
	
	///////////
	//
	// SEC: Energy regen panel
	//
	///////////
	
	private void CheckRegenPanel()
	{
        // In substitution mode the panel never shows, and the grid keeps the offset Start gave it.
        if (BuilderType == eGameState.E_TEAM_SUBSTITUTION)
        {
            regenerationPanel.gameObject.SetActive(false);
            return;
        }
        // The panel is offered only while team stamina is below the show threshold.
        bool isRegenerationPanelAvailable = Singleton<Globals>.Instance.State.Team.GetStamina() < Parameters.STAMINA_REGENERATION_SHOW_THRESHOLD;
        int lastBottomAnchor = _playerGrid.bottomAnchor.absolute;
		if (isRegenerationPanelAvailable)
		{
			regenerationPanel.gameObject.SetActive(true);
			_playerGrid.bottomAnchor.absolute = PLAYERS_GRID_ANCHOR_FOR_ACTIVE_PANEL;
		}
		else
		{
			regenerationPanel.gameObject.SetActive(false);
			_playerGrid.bottomAnchor.absolute = PLAYERS_GRID_ANCHOR;
		}
		// Re-anchoring is done only when the offset actually changed, so repeated Scheme
		// selections do no extra layout work.
		if (lastBottomAnchor != _playerGrid.bottomAnchor.absolute)
			Utils.UpdateAnchors(_playerGrid.gameObject);
	}
	
	/// <summary>
	/// Event handler that hides the panel and re-anchors unconditionally, whatever panel is
	/// currently open.
	/// </summary>
	private void HideRegenPanel(CallEventArgs arg)
	{
		regenerationPanel.gameObject.SetActive(false);
		_playerGrid.bottomAnchor.absolute = PLAYERS_GRID_ANCHOR;
		Utils.UpdateAnchors(_playerGrid.gameObject);
	}
	
	/// <summary>
	/// Healing can lift stamina over the threshold, so visibility is evaluated again.
	/// </summary>
	private void OnHealingEnd(CallEventArgs arg)
	{
		CheckRegenPanel();
	}
	
	
	///////////
	//
	// SEC: Start / Update
	//
	///////////
	
    private void Start()
    {
		// Cached for the PvP branches below and for OnRestoreMatch and LockButtonsInRestoreMatch.
		_restoreMatch = Singleton<Globals>.Instance.State.MatchRestore;
		
        _field.Content = this;
		
        BuilderType = Dialog is BuilderDialog ? (Dialog as BuilderDialog).BuilderType : eGameState.E_TEAM_TACTICS;
		_field.BuilderType = BuilderType;
		
        // Both timers must exist before the mode branch, because OnPvPMatchReceived stops both of
        // them.
        _timer = new SimpleTimer();
        _timerToBreakSearch = new SimpleTimer();
		
		StartCoroutine(RotateLoaderIndicator());
		
		// Hidden until SelectPanel's CheckRegenPanel decides; substitution mode still raises the
		// grid even though the panel stays hidden there.
		regenerationPanel.gameObject.SetActive(false);
        if (BuilderType == eGameState.E_TEAM_SUBSTITUTION)
        {
            _playerGrid.bottomAnchor.absolute = PLAYERS_GRID_ANCHOR_FOR_ACTIVE_PANEL;
        }
		
		_playerScroll = _playerGrid.GetComponentInChildren<SelravexUIScrollView>();
		_playerScroll.ForceResetPosition = true;
		
		EventManager.Instance.addEventListener(InGameEvent.HIDE_ENERGY_REGEN_PANEL, HideRegenPanel);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_HEALING_END, OnHealingEnd);
		
		// Every mode opens on the Scheme panel; SelectPanel below applies it.
		_choicePanel = ChoicePanel.Scheme;
        Debug.Log(BuilderType.ToString());

        switch (BuilderType)
        {
            case eGameState.E_PVP_TOURNMENT:
                    // Tournament starts as if a match were already received, with no event args;
                    // the non-tournament branch of OnPvPMatchReceived casts callEventArgs.Content,
                    // so this call expects IsInTournament to be true.
                    OnPvPMatchReceived();
                    if (_restoreMatch.RestoreMatchNow)
                    {
                        LockButtonsInRestoreMatch();
                        // Restore data is cleared once applied, so a later opening does not
                        // restore again.
                        _restoreMatch.ClearData();
                    }
                break;
            case eGameState.E_PVP_LEAGUE:
                    // League either resumes a saved match or hides the opponent tab and pressed
                    // indicator and waits for PVP_MATCH_WAS_FOUND.
                    if (_restoreMatch.RestoreMatchNow)
                    {
                        OnRestoreMatch();
                    }
                    else
                    {
                        _opponentFound = false;

                        EventManager.Instance.addEventListener(InGameEvent.PVP_MATCH_WAS_FOUND, OnPvPMatchReceived);
                        btnOpponentPressed.gameObject.SetActive(false);
                    }
                break;
            case eGameState.E_TEAM_SUBSTITUTION:
                // The PvP countdown is set only if none is set yet, so reopening substitution
                // during a PvP match keeps the running countdown.
                btnClose.gameObject.SetActive(false);
                if (Singleton<Globals>.Instance.State.CurrentMatch.Opponent.Type == eMatchType.PVP_LEAGUE
                    || Singleton<Globals>.Instance.State.CurrentMatch.Opponent.Type == eMatchType.PVP_TOURNAMENT)
                    if (!Singleton<Globals>.Instance.TimeInfo.PvPStartTimeSet)
                        Singleton<Globals>.Instance.TimeInfo.SetPvPStartTime(Singleton<InternalSettings>.Instance.PvPTimeout);
                _field.ShowTop11Info();
                SetOpponentInfo();

                break;
            case eGameState.E_WORLD_TOUR:
                Singleton<Settings>.Instance.WTLastBuilderTime = GlobalTimer.Instance.Now;
                _field.ShowTop11Info();
                SetOpponentInfo();

                // Do not show team substitution on tutorial
                if (MonoBehaviourSingleton<TutorialController>.Instance.IsSubstitution()
                    || MonoBehaviourSingleton<TutorialController>.Instance.IsInitPosition())
                {
                    btnTable.gameObject.SetActive(false);
                }
                break;
            case eGameState.E_CHAMPIONSHIP:
                _field.ShowTop11Info();
                SetOpponentInfo();
                break;
            default:
                break;
        }
        // Must follow the branch, since SelectPanel reads _opponentFound and
        // _opponentSearchInProgress set above; OnScreenResize then sizes the field for the chosen
        // layout.
        SelectPanel();
        OnScreenResize();

        // Runs on GameApp's coroutine runner, so InitRoles is owned by GameApp rather than this
        // component.
        GameApp.Instance.StartCoroutine(InitRoles());
        _botBtnCntr.BuilderType = BuilderType;
	}

    private IEnumerator InitRoles()
    {
        // Waits one frame before initialising roles.
        yield return null;
        _rolesContent.Init(BuilderType);
    }
    
	public void SetSchemePanel()
	{
		_choicePanel = ChoicePanel.Scheme;
		PlayChangeTabsSound();
		
		SelectPanel();
	}
	
	public void SetTacticsPanel()
	{
		_choicePanel = ChoicePanel.Tactics;
		PlayChangeTabsSound();
		
		SelectPanel();
	}
	
	public void SetRolePanel()
	{
		// Unlike the other tab setters, plays no click sound.
		_choicePanel = ChoicePanel.Role;
		SelectPanel();
	}
	
	public void SetOpponentPanel()
	{
		_choicePanel = ChoicePanel.Opponent;
		PlayChangeTabsSound();
		
		SelectPanel();
	}
	
	private void PlayChangeTabsSound()
	{
		if (PlayTabsSound)
			MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
	}
	
	public void OnFindOpponentClick()
	{
		// Only shows an informational dialog; the search itself is unaffected.
		Utils.ShowMessageDialog ("opponent_search", "opponent_search_in_progress", false, true, true, "ok");
	}
	
	/// <summary>
	/// Each case shows one content panel and hides the tab button for the panel already open, so
	/// only the other tabs can be pressed.
	/// </summary>
	private void SelectPanel()
	{
		bool isSubstitution = BuilderType == eGameState.E_TEAM_SUBSTITUTION;
		switch (_choicePanel)
		{
		case ChoicePanel.Scheme:
	        _scheme.gameObject.SetActive(true);
	        _tactics.gameObject.SetActive(false);
			_opponentInfo.gameObject.SetActive(false);
			_rolesContent.gameObject.SetActive(false);
			_playerGrid.gameObject.SetActive(true);
			
	        btnTactics.gameObject.SetActive(true);
			btnRole.gameObject.SetActive(true);
	        btnScheme.gameObject.SetActive(false);
			// The find-opponent tab mirrors a running search, and the opponent tab mirrors whether
			// a match was found.
			btnFindOpponent.gameObject.SetActive(_opponentSearchInProgress);
			btnOpponent.gameObject.SetActive(_opponentFound);
			
			_field.EnableShirtInteraction = true;
            _field.InteractionOnFieldOnly = false;
			
			substitutionPanel.SetActive(isSubstitution);
			
			// Scheme is the only panel where the regen panel can appear; every other case hides
			// it.
			CheckRegenPanel();
			break;
			
		case ChoicePanel.Tactics:
	        _scheme.gameObject.SetActive(true);
	        _tactics.gameObject.SetActive(true);
			_opponentInfo.gameObject.SetActive(false);
			_rolesContent.gameObject.SetActive(false);
			_playerGrid.gameObject.SetActive(false);
	        
	        btnScheme.gameObject.SetActive(true);
			btnRole.gameObject.SetActive(true);
	        btnTactics.gameObject.SetActive(false);
			btnFindOpponent.gameObject.SetActive(_opponentSearchInProgress);
			btnOpponent.gameObject.SetActive(_opponentFound);
			
			// Shirts cannot be dragged from the grid here; interaction is limited to the field.
			_field.EnableShirtInteraction = false;
            _field.InteractionOnFieldOnly = true;
										
			substitutionPanel.SetActive(false);
			regenerationPanel.gameObject.SetActive(false);
			break;
			
		case ChoicePanel.Role:
	        _scheme.gameObject.SetActive(true);
	        _tactics.gameObject.SetActive(false);
			_opponentInfo.gameObject.SetActive(false);
			_rolesContent.gameObject.SetActive(true);
			_playerGrid.gameObject.SetActive(false);
	        
	        btnScheme.gameObject.SetActive(true);
			btnTactics.gameObject.SetActive(true);
			btnRole.gameObject.SetActive(false);
			btnFindOpponent.gameObject.SetActive(_opponentSearchInProgress);
			btnOpponent.gameObject.SetActive(_opponentFound);
			
			_field.EnableShirtInteraction = false;
            _field.InteractionOnFieldOnly = true;
			
			substitutionPanel.SetActive(false);
			regenerationPanel.gameObject.SetActive(false);
			
			// Players are re-applied to the roles view each time the tab opens.
			_rolesContent.SetupPlayers();
			break;
			
		case ChoicePanel.Opponent:
	        _scheme.gameObject.SetActive(false);
	        _tactics.gameObject.SetActive(false);
			_opponentInfo.gameObject.SetActive(true);
			_opponentInfo.UpdateData(null);
			_rolesContent.gameObject.SetActive(false);
			_playerGrid.gameObject.SetActive(false);
						
	        btnScheme.gameObject.SetActive(true);
			btnTactics.gameObject.SetActive(true);
			btnRole.gameObject.SetActive(true);
			
			btnOpponent.gameObject.SetActive(false);
			btnFindOpponent.gameObject.SetActive(false);
			
			// InteractionOnFieldOnly is left as the previous panel set it.
			_field.EnableShirtInteraction = false;
			
			substitutionPanel.SetActive(false);
			regenerationPanel.gameObject.SetActive(false);
			break;
			
		default:
			break;
		}

        // The bottom button bar is hidden only on the opponent panel.
        _botBtnCntr.gameObject.SetActive(!(_choicePanel == ChoicePanel.Opponent));
	}
	
	public void OnCloseClick()
	{
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundCloseClick);
		
		// Close removes other dialogs first, then closes this one through CloseDialog.
		Dialog.DestroyOtherDialogs();
		CloseDialog();
	}
	
	public void CloseDialog()
	{	  
		Dialog.DestroyDialog();
			
		// Saving happens after the dialog is destroyed; OnDestroy also calls SaveSchem.
		_field.SaveOnBackClick();
	}

	public void OnBackClick()
	{
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundCloseClick);
		
		Dialog.DestroyDialog();
		Field.SaveSchem();
	}

	public void OnInfoClick()
	{
        string key = null;
        // All four enum values set a key, so EncyclopediaDialog.Show always gets one.
        switch (_choicePanel)
		{
		case ChoicePanel.Scheme:
            key = "menu_scheme";
			break;
		case ChoicePanel.Tactics:
            key = "menu_tacticts";
			break;
		case ChoicePanel.Role:
            key = "menu_roles";
			break;
		case ChoicePanel.Opponent:
            key = "menu_team";
			break;
		}
        EncyclopediaDialog.Show(key);
	}
	
	public void StartOpponentSearch()
	{
		StartSearch();
	}
	
	/// <summary>
	/// Also used as the callback of _timerToBreakSearch; stops whichever timer the debug flag
	/// selects, reports the cancel and resets the bottom bar.
	/// </summary>
	private void StopSearchOpponent()
	{
        SFSllxll.Instance.StopLookingForMatch();
		
		_opponentSearchInProgress = false;
		btnOpponentPressed.gameObject.SetActive(false);
		SelectPanel();
		
		if (DebugUI.UseBotInPvp)
			_timer.Stop();
		else
			_timerToBreakSearch.Stop();
        Utils.ShowMessageDialog("pvp_search_cancel_title", "pvp_search_cancel_text", true, true, true, "ok");
	
        _botBtnCntr.SearchCancel();
	}
	
	public void SaveRoles()
	{
		_rolesContent.OnSave(BuilderType);
	}
	
	public void StartSearch()
	{
		// The stored opponent is cleared before searching, so a stale one is not reused.
		Singleton<Globals>.Instance.State.CurrentMatch.Opponent = null;
        SFSllxll.Instance.StartLookingForMatch();
		
		_opponentSearchInProgress = true;
		btnOpponentPressed.gameObject.SetActive(true);
		SelectPanel();
		
		if (DebugUI.UseBotInPvp)
			StartBotTimeOut();
		else
			StartSearchTimeOut();
	}
	
	private void StartSearchTimeOut()
	{
		// Arms the timer with StopSearchOpponent as its callback and the configured search limit
		// as its duration.
		_timerToBreakSearch.Init(0.0f, Singleton<Globals>.Instance.Parms.TimeToStopSearchPvPOpponent, StopSearchOpponent, false);
		_timerToBreakSearch.Start();
	}
	
	private void StartBotTimeOut()
	{
		// In bot mode the search resolves through BotTimerElapsed after 5 seconds.
		_timer.Init(0.0f, 5.0f, BotTimerElapsed, false);
		_timer.Start();
	}
	
	/// <summary>
	/// Both timers advance only here by frame time, so they stop while this component is disabled.
	/// </summary>
	private void Update()
	{
		if (DebugUI.UseBotInPvp)
			_timer.Update(Time.deltaTime);
		else
			_timerToBreakSearch.Update(Time.deltaTime);
	}
	
	/// <summary>
	/// Builds a fake opponent and a LINE_UP order, then fires the same PVP_MATCH_WAS_FOUND event,
	/// so OnPvPMatchReceived handles it as if it came from the server.
	/// </summary>
	private void BotTimerElapsed()
	{
        SFSllxll.Instance.StopLookingForMatch();

		PvPTeamInfo botTeamInfo = new PvPTeamInfo();
		botTeamInfo.InitFake();
		Singleton<Globals>.Instance.State.CurrentMatch.Opponent = botTeamInfo;
		
        PvPTimeOrder order = new PvPTimeOrder();
        order.state = PvPState.LINE_UP;
        order.time_seed = 0;
        order.match_id = 190685;
        order.first = Utils.GetPvPTeamFromInfo(Singleton<Globals>.Instance.State.Team, true);
        order.first.profile_id = SFSllxll.Instance.UserData.UserID;
        order.second = Utils.GetPvPTeamFromInfo(Singleton<Globals>.Instance.State.CurrentMatch.Opponent, true);

        EventManager.Instance.callEvent(InGameEvent.PVP_MATCH_WAS_FOUND, order);
    }
	
	private void OnRestoreMatch()
	{
        // The opponent is rebuilt from the saved line-up order.
        PvPOpponent opponent = new PvPOpponent(_restoreMatch.GetLineUpOrder);
		Singleton<Globals>.Instance.State.CurrentMatch.Opponent = opponent;

        // The time left to line up is the server's timeout end converted from milliseconds,
        // minus the current Unix time in seconds, as on the new-match path.
        Singleton<Globals>.Instance.TimeInfo.SetPvPStartTime((int)(Utils.ConvertServerTimeFromMs(_restoreMatch.GetLineUpOrder.timeout_end) - GlobalTimer.Instance.UnixTimeS));

        // Marking the opponent found before SelectPanel makes the opponent tab visible.
        _opponentFound = true;
		_field.ShowTop11Info();
		
		LockButtonsInRestoreMatch();
        SetOpponentInfo();
        SelectPanel();

        // Cleared so the restore is not applied twice.
        _restoreMatch.ClearData();
	}

    /// <summary>
    /// Passes the saved order to the bottom bar, disables Back/Close and stops the back key from
    /// closing the dialog.
    /// </summary>
    private void LockButtonsInRestoreMatch()
    {
		_botBtnCntr.PVPMatchRestore(_restoreMatch.SendOrder);
        SetActiveBackCloseButtons(false);
        Dialog.CloseOnBack = false;
    }
	
    /// <summary>
    /// The default of null allows the direct call from Start.
    /// </summary>
    private void OnPvPMatchReceived(CallEventArgs callEventArgs = null)
    {
		// Both timers stop whichever one was running, so no timeout fires after a match arrives.
		_timer.Stop();
		_timerToBreakSearch.Stop();

		if (!Singleton<Globals>.Instance.State.PvPTournamentManager.IsInTournament)
		{
            PvPTimeOrder timeOrder = (PvPTimeOrder)callEventArgs.Content;
            // The opponent is replaced only when the second team has a positive profile id;
            // otherwise the opponent already stored stays.
            if (timeOrder.second.profile_id > 0)
            {
                PvPOpponent opponent = new PvPOpponent(timeOrder);
                Singleton<Globals>.Instance.State.CurrentMatch.Opponent = opponent;
                Singleton<Globals>.Instance.State.CurrentMatch.Opponent.Type = eMatchType.PVP_LEAGUE;
                Singleton<Globals>.Instance.State.CurrentMatch.SetOpponentTop11();
            }
            SFSllxll.Instance.StopLookingForMatch();
            // Countdown in seconds: for example, an end converted to 1060 with a current time of
            // 1000 gives 60.
            Singleton<Globals>.Instance.TimeInfo.SetPvPStartTime((int)(Utils.ConvertServerTimeFromMs(timeOrder.timeout_end) - GlobalTimer.Instance.UnixTimeS));
            SetActiveBackCloseButtons(false);

            _botBtnCntr.PVPMatchRecived();

		}
		else
		{
            // Tournament countdown comes from the manager; the type is set on the already stored
            // opponent, which must not be null.
            Singleton<Globals>.Instance.TimeInfo.SetPvPStartTime(Singleton<Globals>.Instance.State.PvPTournamentManager.matchCountDown);
            Singleton<Globals>.Instance.State.CurrentMatch.Opponent.Type = eMatchType.PVP_TOURNAMENT;

            // If the tournament already moved into the builder, lock now; otherwise wait for the
            // event, whose handler removes itself after locking.
            if (Singleton<Globals>.Instance.State.PvPTournamentManager.wasTransferredInToBuilder)
                OnPvPTournamentBuilder();
            else
                EventManager.Instance.addEventListener(InGameEvent.PVP_TOURNAMENTS_OPEN_BUILDER, OnPvPTournamentBuilder);

		}
		
		// Shared tail for both branches: marks found, ends the search state, blocks back-key
		// closing and refreshes the tab labels and panel.
		_field.ShowTop11Info();
		_opponentFound = true;
        Dialog.CloseOnBack = false;
		_opponentSearchInProgress = false;
        SetOpponentInfo();
        SelectPanel();
    }

    private void OnPvPTournamentBuilder(CallEventArgs callEventArgs = null)
    {
        SetActiveBackCloseButtons(false);
        EventManager.Instance.removeEventListener(InGameEvent.PVP_TOURNAMENTS_OPEN_BUILDER, OnPvPTournamentBuilder);
    }
	
	/// <summary>
	/// Writes the opponent's flag key and clipped name into both tab labels and adds a Flag
	/// component to each label's flag sprite; requires a stored opponent.
	/// </summary>
	private void SetOpponentInfo()
	{
		string flagAtlasKey = "flag_" + Singleton<Globals>.Instance.State.CurrentMatch.Opponent.CountryID;
		opponentLabel.Format(flagAtlasKey, 
                             Utils.GetClampedTextWithEllipsis(opponentLabel, Singleton<Globals>.Instance.State.CurrentMatch.Opponent.UIName, MAX_TEAM_NAME_WIDTH_FOR_TAB));
        var flag = opponentLabel.GetComponentInChildren<SelravexUISprite>();
		var script = flag.gameObject.AddComponent<Flag>();
		script.CountryID = Singleton<Globals>.Instance.State.CurrentMatch.Opponent.CountryID;
        script.HintInverseY = true;
        // The collider centre is moved half the flag width to the right.
        script.GetComponent<BoxCollider>().center = new Vector3(script.FlagSprite.width/2.0f, 0);
		
        opponentPressedLabel.Format(flagAtlasKey, Utils.GetClampedTextWithEllipsis(opponentPressedLabel, Singleton<Globals>.Instance.State.CurrentMatch.Opponent.UIName, MAX_TEAM_NAME_WIDTH_FOR_TAB));
        flag = opponentPressedLabel.GetComponentInChildren<SelravexUISprite>();
		script = flag.gameObject.AddComponent<Flag>();
		script.CountryID = Singleton<Globals>.Instance.State.CurrentMatch.Opponent.CountryID;
        script.HintInverseY = true;
        script.GetComponent<BoxCollider>().center = new Vector3(script.FlagSprite.width/2.0f, 0);

        // Re-anchors the opponent panel, then resets its team data.
        Utils.UpdateAnchors(_opponentInfo.gameObject);
		_opponentInfo.ResetTeamData();
	}
	
	public void OnStartPVE()
	{
		// _onReadyClick is set in OnReady and OnPseudoArrangementReady, so it blocks repeats after
		// either ready path.
		if (_onReadyClick)
            return;
		OnReady();
	}
	
	public void OnReadyClick()
    {
        if (_onReadyClick)
            return;
        OnReady();
    }

    /// <summary>
    /// Auto-ready at timeout. Substitution mode readies directly and also readies the field; other
    /// modes check player count and goalkeeper first.
    /// </summary>
    public void OnReadyTimeout()
    {
        if (_onReadyClick)
            return;

        if (BuilderType == eGameState.E_TEAM_SUBSTITUTION)
        {
            OnReady();
            _field.OnReady();
        }
        else
        {
            bool valid = Field.IsCountValid() && Field.IsGKValid();
            if (!valid)
            {
                // Auto-arranges the team; if the result is still invalid, the server is told, an
                // issue dialog shows, and the latch stays unset.
                PseudoAuto();
                var teamValid = Utils.CheckTeamArrangementValidity(FieldInScheme.ValidPlayersCount);
                if (!teamValid)
                {
                    SFSllxll.Instance.SendInvalidArrangementRequest();
                    TechIssueDialog.Show(TechIssueDialog.TechIssueType.InvalidTeam);
                    return;
                }
            }

            // valid holds the result from before PseudoAuto, so an auto-arranged team always takes
            // the pseudo path, which checks roles instead of saving the field scheme.
            if (valid)
                OnReady();
            else
                OnPseudoArrangementReady();
        }
    }

    public void PseudoAuto()
    {
        Singleton<Globals>.Instance.State.SchemesCombination.AutoSetupTeamScheme();
    }

    protected void OnReady()
    {
        // Latch is set first so re-entry is blocked even if a later step fails.
        _onReadyClick = true;
        SetActiveBackCloseButtons(false);
        Field.SaveSchem(true);
        OnReadyCommon();
    }

    protected void OnPseudoArrangementReady()
    {
        _onReadyClick = true;
        RolesContent.CheckRoles();
        SetActiveBackCloseButtons(false);
        OnReadyCommon();
    }

    /// <summary>
    /// Sets the match to NORMAL and saves roles, tactics and player flags. World tour and
    /// championship then switch to match view, and PvP modes signal readiness and lock the builder;
    /// other modes only save.
    /// </summary>
    protected void OnReadyCommon()
    {
        Singleton<Globals>.Instance.State.CurrentMatch.State = eMatchState.NORMAL;

        MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);

        SaveRoles();
        Tactics.OnSave();
        SetPlayersOnMatch();

        switch (BuilderType)
        {
            case eGameState.E_WORLD_TOUR:
            case eGameState.E_CHAMPIONSHIP:
                {
                    Singleton<Globals>.Instance.CheckForGuestForm();
                    GameManager.Instance.GoBack(false, Dialog.Module);
                    GameManager.Instance.SetState(eGameState.E_MATCH_VIEW, BuilderType);
                }
                break;
            case eGameState.E_PVP_LEAGUE:
            case eGameState.E_PVP_TOURNMENT:
                {
                    GameManager.Instance.GoBack(false, Dialog.Module);

                    // Fake league matches get a new bot opponent and a local ready event instead
                    // of a server start-time request.
                    if (Singleton<Globals>.Instance.State.CurrentMatch.Type == eMatchType.FAKE_PVP_LEAGUE)
                    {
                        PvPTeamInfo botTeamInfo = new PvPTeamInfo();
                        botTeamInfo.InitFake();
                        Singleton<Globals>.Instance.State.CurrentMatch.Opponent = botTeamInfo;
                        EventManager.Instance.callEvent(InGameEvent.PVP_BOT_READY, PvPState.PVP_READY);
                    }
                    else
                    {
                        SFSllxll.Instance.RequestStartTime(PvPState.PVP_READY);
                    }
                    
                    // Changes are blocked after readiness is signalled; tournament matches also
                    // reset the manager's data and stop its countdown.
                    BlockChanges();
                    if (Singleton<Globals>.Instance.State.CurrentMatch.Type == eMatchType.PVP_TOURNAMENT)
                    {
                        Singleton<Globals>.Instance.State.PvPTournamentManager.ResetDataRelevant();
                        Singleton<Globals>.Instance.State.PvPTournamentManager.StopCoutdownToMatch();
                    }
                }
                break;
        }
    }

    private void SetPlayersOnMatch()
    {
        foreach (Mobile11x11.Player player in Singleton<Globals>.Instance.State.Team.TeamList)
        {
            // A player is flagged for the match exactly when placed on a field position.
            bool setupForMatch = (player.CurrentPositionOnField != Library11x11.Positions.Empty);
            player.SetUpForMatch = setupForMatch;
        }

    }
	
	private IEnumerator RotateLoaderIndicator()
	{
		while (true)
		{
			yield return _waitInstruction;
			// Turns -30° every 0.04 s: 12 steps per revolution, about 0.48 s each, until this
			// object is destroyed.
			loader.transform.Rotate(new Vector3(0, 0, -30));
		}
	}
	
	public void OnScreenResize()
	{
		_widget.UpdateAnchors();
		// Scheme width grows with the widget: a width of 2214 gives 722 + 200 × 0.5029412 ≈ 822.6,
		// rounded to 823; the left anchor is placed that far from the right one.
		_scheme.leftAnchor.absolute = _scheme.rightAnchor.absolute - Mathf.RoundToInt(MIN_SCHEME_WIDTH + (_widget.width - MIN_WIDGET_WIDTH) * SCHEME_SCALE_FACTOR);
		// Children re-anchor before _scheme.width is read below, so the scale uses the new width.
		BroadcastMessage("ResetAndUpdateAnchors", SendMessageOptions.DontRequireReceiver);
		FieldScaleFactor = _scheme.width / MIN_SCHEME_WIDTH;
        // For a width of 893: factor 893/722 ≈ 1.237, percent (893−722)/342 = 0.5, and uiScale
        // below 1 + 0.5 × 0.285 = 1.1425.
        FieldScalePercent = Mathf.Max(0f, ((_scheme.width - MIN_SCHEME_WIDTH) / (MAX_SCHEME_WIDTH - MIN_SCHEME_WIDTH)));
        _field.UpdateShirtsPosition();
		
		float uiScale = 1f + FieldScalePercent * GRID_UI_SCALE_FACTOR;
		foreach (PlayersGridSmallCell cell in _playerGridControl.Cells)
		{
			cell.ScaleUI(uiScale);
			cell.ScaleName(FieldScaleFactor);
		}
		
		// The roles view is resized only when it is visible.
		if (_rolesContent.gameObject.activeSelf)
			_rolesContent.OnScreenResize();
	}
	
    protected override void OnDestroy()
    {
        // Stops a running server search so it does not outlive the screen.
        if (_opponentSearchInProgress)
            SFSllxll.Instance.StopLookingForMatch();

        EventManager.Instance.removeEventListener(InGameEvent.PVP_MATCH_WAS_FOUND, OnPvPMatchReceived);
        EventManager.Instance.removeEventListener(InGameEvent.PVP_TOURNAMENTS_OPEN_BUILDER, OnPvPTournamentBuilder);
        switch (BuilderType)
        {
            case eGameState.E_PVP_LEAGUE:
                // Only league resets the PvP start-time flag; Start's substitution branch checks
                // that flag.
                Singleton<Globals>.Instance.TimeInfo.ResetPvPStartTimeSet();
                break;
        }
        Field.SaveSchem();
        // Schemes are cleared only after the field has saved.
        Singleton<Globals>.Instance.State.SchemesCombination.ClearShemes();
		
		EventManager.Instance.removeEventListener(InGameEvent.HIDE_ENERGY_REGEN_PANEL, HideRegenPanel);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_HEALING_END, OnHealingEnd);
        base.OnDestroy();
    }

    /// <summary>
    /// IsLocked reads the Close button state set here.
    /// </summary>
    public void SetActiveBackCloseButtons(bool enable)
    {
        btnBack.isEnabled = enable;
        btnClose.isEnabled = enable;
    }

    /// <summary>
    /// Saves field, roles and tactics without the ready latch, match-state change or mode hand-off.
    /// </summary>
    public void OnSave()
    {
        Field.OnSave();
        SaveRoles();
        Tactics.OnSave();
    }
    
    /// <summary>
    /// Makes every grid cell read-only and disables its shirt interaction and collider, then locks
    /// roles, tactics, opponent info and the regen button.
    /// </summary>
    public void BlockChanges()
    {
        PlayersGridCell[] cells = _playerGrid.GetComponentsInChildren<PlayersGridCell>();
        foreach (PlayersGridCell cell in cells)
		{
			cell.ReadyToPvP = true;
            cell.ShirtInteraction.enabled = false;
            cell.ShirtInteraction.Shirt.GetComponent<Collider>().enabled = false;
        }

		_rolesContent.BlockChange();
        Tactics.BlockChange();
        _opponentInfo.SetReadyToPVP();
        RegenPanel.DisableRegenBtn();
    }
}
