using Mobile11x11;
using Selravex.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's screens as a state machine: the current state, and the states the player came
/// through (the history GoBack returns along). Entering a state opens the screen registered for
/// it; a manual state is one the player opened from a menu.
/// </summary>
public class GameManager : Singleton<GameManager>
{
	private readonly Dictionary<eGameState, Action<GameStateData>> _screens = new Dictionary<eGameState, Action<GameStateData>>();
	private readonly List<GameStateData> _history = new List<GameStateData>();
	private bool _levelLoaded;

	public GameStateData CurrentState { get; private set; }

	public GameManager()
	{
		CurrentState = new GameStateData { state = eGameState.E_UNDEFINED };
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
		Enter(new GameStateData { state = state, data = data, manualState = manualState });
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

	/// <summary>Called each frame by GameApp.</summary>
	public void UpdateState()
	{
	}

	/// <summary>Called by GameApp after a scene has loaded.</summary>
	public void OnLevelWasLoaded()
	{
		_levelLoaded = true;
	}
}
