using Mobile11x11;
using Selravex.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's screens as a state machine: the current state, and the states the player came
/// through (the history GoBack returns along). Entering a state opens the screen registered for
/// it; a manual state is one the player opened from a menu.
///
/// The boot runs the states from E_START to E_RESTORE_MATCH in eGameState's order, each moving
/// on once its work is done (checked every frame by UpdateState), and ends on the main screen.
/// </summary>
public class GameManager : Singleton<GameManager>
{
	public const string MainScene = "main_gui";
	public const string ViewerScene = "Viewer";

	private readonly Dictionary<eGameState, Action<GameStateData>> _screens = new Dictionary<eGameState, Action<GameStateData>>();
	private readonly Dictionary<eGameState, Func<bool>> _bootDone = new Dictionary<eGameState, Func<bool>>();
	private readonly List<GameStateData> _history = new List<GameStateData>();
	private bool _profileReceived;
	private bool _updateTimerStarted;

	public GameStateData CurrentState { get; private set; }

	public GameManager()
	{
		CurrentState = new GameStateData { state = eGameState.E_UNDEFINED };
		Boot(eGameState.E_START, null, null);
		Boot(eGameState.E_PLATFORM_AUTH, () => Social.localUser.Authenticate(signedIn => { }), null);
		Boot(eGameState.E_BUNDLE_DOWNLOAD, null, null);
		Boot(eGameState.E_CDN_ACCESS, null, null);
		Boot(eGameState.E_LOAD_PARAMETERS, () => { Globals.Instance.Parms.Load(); InternalSettings.Instance.Init(); }, null);
		Boot(eGameState.E_CHOOSE_LOBBY, () => LobbyBalancer.Instance.RequestLobbyBalance(), () => LobbyBalancer.Instance.ServerWasChosen);
		Boot(eGameState.E_LOADING, () =>
		{
			_profileReceived = false;
			EventManager.Instance.addEventListener(InGameEvent.SFS_PROFILE_RECIEVED, OnProfileReceived);
			SFSllxll.Instance.Connect();
		}, () => _profileReceived);
		Boot(eGameState.E_INIT, () => Globals.Instance.State.NewsMgr.Init(Globals.Instance.Parms.NewsUrl), () => Globals.Instance.State.NewsMgr.Inited);
		Boot(eGameState.E_RESTORE_MATCH, null, null);
		Register(eGameState.E_MAIN_SCREEN, OpenMainScreen);
		Register(eGameState.E_TRANSFER, s => TransferDialog.Show(s.data is int ? (int)s.data : 0));
		Register(eGameState.E_PAYMENT, s => PaymentsDialog.Show());
		Register(eGameState.E_PLAYER_LIST, s => PlayerListDialog.Show());
		Register(eGameState.E_PVP_LEAGUE, s => BuilderDialog.Show(eGameState.E_PVP_LEAGUE));
		Register(eGameState.E_PVP_TOURNMENT, s => BuilderDialog.Show(eGameState.E_PVP_TOURNMENT));
		Register(eGameState.E_MATCH_VIEW, s => SceneManager.LoadScene(ViewerScene));
		// A replay is watched with no dialog over it, as a match's builder leaves none.
		Register(eGameState.E_REPLAY_VIEW, s =>
		{
			foreach (BaseDialog dialog in SelravexUIRoot.Instance.GetModulesComponent<BaseDialog>())
				dialog.DestroyDialogNow(true);
			SceneManager.LoadScene(ViewerScene);
		});
		// The match centre lists the replays, with the league over them when asked for.
		Register(eGameState.E_MATCH_CENTRE, s =>
		{
			ReplaysDialog.Show();
			if (s.data is eMCState && (eMCState)s.data == eMCState.MC_LEAGUE_OPEN)
				LeagueDialog.Show();
		});
		Register(eGameState.E_TEAM_BUILDER, s => BuilderDialog.Show(s.data is eGameState ? (eGameState)s.data : eGameState.E_TEAM_TACTICS));
		Register(eGameState.E_MASTERCLASS, s => MasterClassDialog.Show());
		Register(eGameState.E_CHAMPIONSHIP, s => ChampionshipDialog.ShowWithRequest(0));
		Register(eGameState.E_PVP_TOURS_LIST, s => PvPToursListDialog.Show());
		Register(eGameState.E_PVP_TOURNMENT_SCHEDULE, s => PvPTournamentScheduleDialog.Show());
	}

	/// <summary>A boot state: start does its work, and done (none: at once) lets the next follow.</summary>
	private void Boot(eGameState state, Action start, Func<bool> done)
	{
		Register(state, s => { if (start != null) start(); });
		_bootDone[state] = done ?? (() => true);
	}

	private void OnProfileReceived(ExtentionBehaviour.CallEventArgs args)
	{
		EventManager.Instance.removeEventListener(InGameEvent.SFS_PROFILE_RECIEVED, OnProfileReceived);
		_profileReceived = true;
	}

	/// <summary>The main screen lives in its scene; the game's clock starts with it.</summary>
	private void OpenMainScreen(GameStateData state)
	{
		if (SceneManager.GetActiveScene().name != MainScene)
			SceneManager.LoadScene(MainScene);
		if (!_updateTimerStarted && GameApp.Instance != null)
		{
			GameApp.Instance.StartUpdateTimer();
			_updateTimerStarted = true;
		}
	}

	/// <summary>The state GoBack would return to; E_UNDEFINED with no history.</summary>
	public GameStateData PreviousState
	{
		get { return _history.Count > 0 ? _history[_history.Count - 1] : new GameStateData { state = eGameState.E_UNDEFINED }; }
	}

	/// <summary>Opens the screen of state with its data when the state is entered.</summary>
	public void Register(eGameState state, Action<GameStateData> open)
	{
		_screens[state] = open;
	}

	public void SetState(eGameState state)
	{
		SetState(state, null, false);
	}

	public void SetState(eGameState state, object data)
	{
		SetState(state, data, false);
	}

	public void SetState(eGameState state, object data, bool manualState)
	{
		// Boot states are passed through, not returned to. The match centre is a dialog of the
		// main screen, as the tournament's chain builds it, so the way back to it leads there.
		Enter(new GameStateData { state = state, data = data, manualState = manualState, push = !_bootDone.ContainsKey(state),
			type = state == eGameState.E_MATCH_CENTRE ? eStateType.E_MAIN_DIALOG : eStateType.E_DEFAULT });
	}

	/// <summary>
	/// Enters a state: the current one goes into the history when it asks to be kept (push),
	/// and the main screen starts the history anew.
	/// </summary>
	private void Enter(GameStateData next)
	{
		if (CurrentState.state != eGameState.E_UNDEFINED && CurrentState.push)
			_history.Add(CurrentState);
		if (next.state == eGameState.E_MAIN_SCREEN)
			_history.Clear();
		CurrentState = next;
		Open(next);
	}

	private void Open(GameStateData state)
	{
		// A main-screen dialog's state opens on the main screen, as after a match.
		if (state.type == eStateType.E_MAIN_DIALOG && SceneManager.GetActiveScene().name != MainScene)
			SceneManager.LoadScene(MainScene);
		Action<GameStateData> open;
		if (_screens.TryGetValue(state.state, out open))
			open(state);
		else
			Debug.Log("GameManager: no screen for " + state.state);
	}

	/// <summary>Puts a state into the history, above those already there.</summary>
	public void AddStatesToStack(GameStateData state)
	{
		_history.Add(state);
	}

	/// <summary>Forgets the history; the current state stays.</summary>
	public void CleanState()
	{
		_history.Clear();
	}

	public void ClearManualStates()
	{
		_history.RemoveAll(s => s.manualState);
	}

	/// <summary>
	/// After a match the history leads back through the screens of its competition.
	/// </summary>
	public void SetChainState(eMatchType matchType)
	{
		CleanState();
		AddStatesToStack(new GameStateData { state = eGameState.E_MATCH_CENTRE, type = eStateType.E_MAIN_DIALOG, fullscreenDialog = true });
		if (matchType == eMatchType.PVP_TOURNAMENT)
		{
			AddStatesToStack(new GameStateData { state = eGameState.E_PVP_TOURS_LIST, type = eStateType.E_MAIN_DIALOG, fullscreenDialog = true });
			AddStatesToStack(new GameStateData { state = eGameState.E_PVP_TOURNMENT_SCHEDULE, type = eStateType.E_MAIN_DIALOG, fullscreenDialog = true,
				data = Globals.Instance.State.PvPTournamentManager.TournamentData });
		}
		else
		{
			AddStatesToStack(new GameStateData { state = eGameState.E_PVP_LEAGUE, type = eStateType.E_MAIN_DIALOG, fullscreenDialog = true });
		}
	}

	public void GoBack(SelravexUIModule module)
	{
		GoBack(true, module);
	}

	/// <summary>
	/// Leaves the current state for the last one of the history (the main screen without
	/// one); closeModule also closes the module the current screen is mounted as.
	/// </summary>
	public void GoBack(bool closeModule, SelravexUIModule module)
	{
		if (closeModule && module != null)
			UnityEngine.Object.Destroy(module.gameObject);
		GameStateData previous = _history.Count > 0 ? _history[_history.Count - 1] : new GameStateData { state = eGameState.E_MAIN_SCREEN };
		if (_history.Count > 0)
			_history.RemoveAt(_history.Count - 1);
		CurrentState = previous;
		Open(previous);
	}

	/// <summary>
	/// Called each frame by GameApp: a boot state whose work is done moves on to the next; the
	/// last goes to the main screen.
	/// </summary>
	public void UpdateState()
	{
		Func<bool> done;
		if (!_bootDone.TryGetValue(CurrentState.state, out done) || !done())
			return;
		SetState(CurrentState.state == eGameState.E_RESTORE_MATCH ? eGameState.E_MAIN_SCREEN : CurrentState.state + 1);
	}

	/// <summary>
	/// Called by GameApp after a scene has loaded: the main screen tells it is open, and shows
	/// the news, one item after another.
	/// </summary>
	public void OnLevelWasLoaded()
	{
		if (SceneManager.GetActiveScene().name != MainScene || CurrentState.state != eGameState.E_MAIN_SCREEN)
			return;
		EventManager.Instance.callEvent(InGameEvent.MAIN_GUI_OPEN);
		// An account without a team name chooses it first.
		if (string.IsNullOrEmpty(Globals.Instance.State.Team.RealName))
		{
			ChooseCommandDialog.Show();
			return;
		}
		NewsItem news = Globals.Instance.State.NewsMgr.GetNextNews();
		if (news != null)
			NewsDialog.Show(news);
	}
}
