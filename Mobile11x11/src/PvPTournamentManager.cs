/*
 * Keeps the client-side state of PvP tournament play: whether the user is in one, which
 * tournament, any penalty end time, and per-tournament participant counts, win counts and
 * cooldowns. InitFromProfile seeds it from the profile. The OnXxx handlers apply server replies to
 * requests sent through SFSllxll, and each raises an EventManager event for the UI. A GlobalTimer
 * listener watches sections opening and closing. Update(dt) counts cooldowns down, and a second
 * listener runs the pre-match countdown that moves the user into the builder.
 * PVPTournamentNotificationManager records which newly opened sections still deserve a
 * notification badge.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Selravex.Utils;
using Mobile11x11;

public class PVPTournamentManager {
	/// <summary>
	/// Built from the server schedule in OnTournamentStart and UpdateTournamentScheduleData, and
	/// then passed to PVPTournamentData.
	/// </summary>
	private PVPTournamentScheduleInfo scheduleInfo = null;

	private PVPTournamentData tournamentData;

	/// <summary>
	/// Tournament id, or -1 when the user is in none; GetCurrentTourParams looks up parameters by
	/// this value.
	/// </summary>
	protected int _currentID = -1;
	
	private selrizo.PvPTournaments.PvPTournamentState pvpTourState;

	/// <summary>
	/// End time of the leave penalty in server milliseconds, or 0 when there is none; MulctLeft
	/// turns it into seconds remaining.
	/// </summary>
	protected long _mulct = 0;

	/// <summary>
	/// Match start as Unix seconds, compared against GlobalTimer.UnixTimeS by the countdown.
	/// </summary>
	private long pvpStartTime;

	private PvPOpponent _pvpOpponent;

	/// <summary>
	/// Per-tournament records keyed by tournament id, filled from the profile, the list reply and
	/// finished tournaments, and kept by EndTournament.
	/// </summary>
	protected Dictionary<int, PVPTourData> _data = new Dictionary<int, PVPTourData>();

	public PVPTournamentManager()  
	{
		_mulct = 0;
		wasTransferredInToBuilder = false;
		HasOpponent = false;
		UserDataRelevant = true;
		NeedToShowRewardWindowOnMainGUI = false;

		_currentID = -1;
	}

	public PvPOpponent CurrentPvPOpponent
	{
		get
		{	
			return _pvpOpponent;
		}
	}

	public selrizo.PvPTournaments.PvPTournamentState CurrentPvPState
	{
		get { return pvpTourState; }
	}

	public bool wasTransferredInToBuilder {get; private set;}

	public PVPTournamentData TournamentData
	{
		get { return tournamentData; }
	}

	public int matchCountDown { get; private set; }

	public bool IsInTournament
	{
		get 
		{
			return pvpTourState != selrizo.PvPTournaments.PvPTournamentState.NONE;
		}
	}

	public bool TourIsStarted
	{
		get 
		{
			return pvpTourState == selrizo.PvPTournaments.PvPTournamentState.PLAY;
		}
	}

	public int CurrentTournamentsID
	{
		get { return _currentID; }
		private set { _currentID = value; }
	}
	
	public bool HasOpponent { get; private set; }

	public bool UserDataRelevant { get; private set; }

	/// <summary>
	/// True whenever an end time is stored, even one already in the past, until ResetMulct clears
	/// it.
	/// </summary>
	public bool IsPvPMulct 
	{
		get { return _mulct > 0; }
	}

	public long MulctLeft
	{
		get
		{
			// Example: an end time of 125000 ms with the clock at 65000 ms gives 60 seconds; the
			// result goes negative once the time has passed.
			return (_mulct - Globals.Instance.GetSelravexTimeMs())/1000;
		}
		set 
		{
			_mulct = value;
		}
	}
    
    public bool NeedToShowRewardWindow { get; private set; }

	public bool NeedToShowRewardWindowOnMainGUI {get; set;}

    public int CountOpenSection{get;private set;}

    /// <summary>
    /// Rebuilds the state from the profile and registers OnTimeTick with the global timer. Cooldown
    /// and win entries are merged into _data, so existing records keep their other fields.
    /// </summary>
    public void InitFromProfile(selrizo.DetailedProfile profile)
    {
		_currentID = -1;
		pvpTourState = profile.pvp_tournaments.state;
		if (pvpTourState != selrizo.PvPTournaments.PvPTournamentState.NONE){
			_currentID = profile.pvp_tournaments.tournament_id;
		}
        _mulct = (long)profile.pvp_tournaments.mulct_end;

		Debug.Log("<color=cyan>PVPTournamentManager init: tourID:" + _currentID + " State:" + pvpTourState.ToString() + " MulctLeft:"+ MulctLeft+"</color>");
        
        // In PLAY state the tournament data is first built from parameters only, and the real
        // schedule is requested from the server.
        if (TourIsStarted && _currentID >= 0)
        {
            Debug.Log("<color=magenta>Initing PVPTournamentData with Param Data!</color>");
            tournamentData = new PVPTournamentData(GetCurrentTourParams());
            GetTournamentStartDate();
            NeedToShowRewardWindow = true;
        }

        foreach (var cooldown in profile.pvp_tournaments.cooldowns)
        {
            PVPTourData data;
            if (_data.TryGetValue(cooldown.id, out data))
            {
                // Cooldown in seconds, floored at 0: an end time 90 s after the current time gives
                // 90, and an end time already passed gives 0.
                data.Cooldown = Mathf.Max((float)(Utils.ConvertServerTimeFromMs(cooldown.end_time) - Globals.Instance.GetSelravexTime()), 0f);
            }
            else
            {
                data = new PVPTourData();
                data.ID = cooldown.id;
                data.Cooldown = Mathf.Max((float)(Utils.ConvertServerTimeFromMs(cooldown.end_time) - Globals.Instance.GetSelravexTime()), 0f);
                _data.Add(data.ID, data);
            }
        }


        foreach (var won in profile.pvp_tournaments.won_tournaments)
        {
            PVPTourData data;
            if (_data.TryGetValue(won.id, out data))
            {
                data.WonCount = won.cnt;
            }
            else
            {
                data = new PVPTourData();
                data.ID = won.id;
                data.WonCount = won.cnt;
                _data.Add(data.ID, data);
            }

            // Copies the win count into the shared parameter item as well, so code that reads
            // WinCount from the parameters agrees with _data.
            var item = Globals.Instance.Parms.PvPTournamentParams.GetItemByID(won.id);
            if (item != null)
            {
                Globals.Instance.Parms.PvPTournamentParams.GetItemByID(won.id).WinCount = won.cnt;
            }
        }
		
		GlobalTimer.Instance.addEventListener(0, OnTimeTick);
	}
	
	/// <summary>
	/// Runs on every global timer tick and reacts only to edges: LastOpenState remembers the
	/// previous result of IsItOpen for each section.
	/// </summary>
	public void OnTimeTick(ExtentionBehaviour.CallEventArgs callEventArgs){
        if (!Singleton<Globals>.Instance.IsPVPTournamentAvailable())
            return;

        foreach (var item in Singleton<Globals>.Instance.Parms.PvPTournamentParams.PvPSectionParam){
            if (item.Value.IsItOpen())
			{
				if (item.Value.LastOpenState == false)
				{
					item.Value.LastOpenState = true;
					// No badge is queued while the tours list is on screen.
					if(GameManager.Instance.CurrentState.state!=eGameState.E_PVP_TOURS_LIST)
						Singleton<PVPTournamentNotificationManager>.Instance.AddSectionToCheck(item.Key);
				}
			}else{
				if (item.Value.LastOpenState == true)
				{
					item.Value.LastOpenState = false;
					Singleton<PVPTournamentNotificationManager>.Instance.RemoveSectionFromCheck(item.Key);
				}

				// When the section of a tournament the user is waiting in closes, the user leaves.
				// The dialog that follows keeps counting down until the section reopens.
				if (pvpTourState == selrizo.PvPTournaments.PvPTournamentState.WAIT
                     && GetCurrentTourParams().Section == item.Value.SectionType)
				{
					LeaveTournament();
					OnLeaveTournament();
					Debug.LogError("LeaveTournament");
                    var dlg = Utils.ShowMessageDialog("pvp_tournament_kikc_title","pvp_tournament_kikc_text", true, true, true, "ok", null);
                    dlg.Label.Images = dlg.CommonAtlas;
                    dlg.Label.ChangeFontForBoldTag = true;
                    dlg.Label.Format("clock_icon", Utils.FormatTime(item.Value.GetCloseTime(), null, "time", true, null, false, 2));
                    dlg.StartCoroutine(InfoClosedTouarNotification(item.Value, dlg));
                }
			}
        }
	}


    /// <summary>
    /// Refreshes the time-to-reopen text once a second and closes the dialog when the section opens
    /// again.
    /// </summary>
    IEnumerator InfoClosedTouarNotification(PvPTournamentSectionParam param, MessageDialog dlg)
    {
        while(!param.IsItOpen()){
            dlg.Label.Format("clock_icon", Utils.FormatTime(param.GetCloseTime(), null, "time", true, null, false, 2));
            yield return new WaitForSeconds(1);
        }
        dlg.GoBack();
        yield return null;
    }

	public void JoinTournament(int id)
	{
		SFSllxll.Instance.SendPvPTournamenJoin(id);
	}

	public void LeaveTournament()
	{
		SFSllxll.Instance.SendPvPTournamenLeave();
	}

	public void SkipCooldown(int id)
	{
		SFSllxll.Instance.SendPvPTournamenSkipCooldown(id);
	}

	/// <summary>
	/// Server reply to JoinTournament: -1 means a failed join and -2 means tournaments are
	/// disabled. Any other value is the joined id, and it puts the user in WAIT.
	/// </summary>
	public void OnJoinTournament(int id)
	{
		if(id == -1)
		{
			Debug.LogError("join pvp tournament error");
			return;
		}

        if (id == -2)
        {
            Utils.ShowMessageDialog(string.Empty, "pvp_tours_disabled", true, true, true, "ok");
            return;
        }

        CurrentTournamentsID = id;
		pvpTourState = selrizo.PvPTournaments.PvPTournamentState.WAIT;
		
		EventManager.Instance.callEvent(InGameEvent.SFS_PVP_TOURNAMENTS_JOIN, id);
	}

	public void OnLeaveTournament()
	{
		CurrentTournamentsID = -1;
		pvpTourState = selrizo.PvPTournaments.PvPTournamentState.NONE;
		
		EventManager.Instance.callEvent(InGameEvent.SFS_PVP_TOURNAMENTS_LEAVE, null);
	}

	public void OnSkipCooldown(int id)
	{
		PVPTourData data;
		if (_data.TryGetValue(id, out data))
		{
			data.Cooldown = 0;
		}
	}

	public void UpdateTournamentList()
	{
		SFSllxll.Instance.SendPvPTournamenList();
	}

	public void UpdateTournamentSchedule()
	{
		SFSllxll.Instance.SendPvPTournamenSchedule();
	}

	/// <summary>
	/// Merges participant counts from the waiting-tournaments reply, creating entries for ids not
	/// seen yet.
	/// </summary>
	public void UpdateTournamentListData(selrizo.WaitingPvPTournaments data)
	{
		foreach(var item in data.tournaments)
		{
            PVPTourData info;
            if (_data.TryGetValue(item.id, out info))
			{
                info.PaticipantsCount = item.participants_cnt;
			}
			else
			{
                info = new PVPTourData();
                info.ID = item.id;
                info.PaticipantsCount = item.participants_cnt;
                _data.Add(info.ID, info);
            }
		}
		
		EventManager.Instance.callEvent(InGameEvent.SFS_PVP_TOURNAMENTS_LIST_UPDATE, null);
	}

	/// <summary>
	/// Applies a schedule from the server, switches to PLAY and rebuilds tournamentData from it. It
	/// also decides whether the user data has changed since the last reset.
	/// </summary>
	public void UpdateTournamentScheduleData(selrizo.PvPTournamentSchedule data)
	{
		Debug.Log ("<color=cyan>Update Tournament Schedule</color>");

		// Stops only when the user is outside a tournament and no data exists yet. If either one
		// is present, the update continues.
		if (!IsInTournament && tournamentData == null) 
		{
			Debug.LogError("PvP Manager: Trying to update TournamentSchedule, but user is not in Tournament or tournamentData == null!");
			return;
		}

		scheduleInfo = new PVPTournamentScheduleInfo (data);
        pvpTourState = selrizo.PvPTournaments.PvPTournamentState.PLAY;

		var tmp_tournamentData = new PVPTournamentData (Globals.Instance.Parms.PvPTournamentParams.GetItemByID(CurrentTournamentsID), scheduleInfo);

		if (tournamentData != null && tmp_tournamentData != null) 
		{
			// UserDataRelevant is recalculated only while it is false, and becomes true once the
			// user state differs from the previous one.
			if (tournamentData.UserCurrentState != null && tmp_tournamentData.UserCurrentState != null && !UserDataRelevant) {
				UserDataRelevant = !tournamentData.UserCurrentState.Equals(tmp_tournamentData.UserCurrentState);
			}
			else 
			{
				Debug.Log("Old UserCurrentState is null:" + (tournamentData.UserCurrentState == null) + " New UserCurrentState is null:" + (tmp_tournamentData.UserCurrentState == null));
            }
		}
		else 
		{
			Debug.LogError("tournamentData == null is: " + (tournamentData == null) + 
				"   tmp_tournamentData == null is: " + (tmp_tournamentData == null));
		}

		if (tmp_tournamentData.UserFinishedState != null && tmp_tournamentData.UserFinishedState.isUserLose)
			UserDataRelevant = true; // never skip

		Debug.Log ("<color=blue>UserDataRelevant:" + UserDataRelevant + "</color>");
		tournamentData = tmp_tournamentData;

		Debug.Log ("<color=green> TOUR Finish:" + tournamentData.IsFinished + " Current stage:" + tournamentData.CurrentStage + "</color>");
		// When the tournament ends, it makes sure a _data record exists, counts a win unless the
		// user lost, and starts the cooldown.
		if (tournamentData.IsFinished) 
		{
			Debug.Log("<color=red> Tournament Is Finish !</color>");

			PVPTourData data2;
			_data.TryGetValue(_currentID, out data2);
			if (data2 == null){
				Debug.Log("<color=red> Tour Data == null. Setting defult data!!!!! </color> Tour ID:"+_currentID);
				data2 = new PVPTourData();
				data2.WonCount = 0;
				data2.ID = _currentID;
				data2.PaticipantsCount = 0;
				// A record created here starts with LeavePenaltyTime as its cooldown.
				data2.Cooldown = Globals.Instance.Parms.PvPTournamentParams.LeavePenaltyTime;
				_data.Add(_currentID, data2);
			}

			if (data2 != null && !tournamentData.UserFinishedState.isUserLose)
			{
				data2.WonCount++;
				Globals.Instance.Parms.PvPTournamentParams.GetItemByID(data2.ID).WinCount++;
			}

			// The configured cooldown applies only when none is running. For example,
			// CooldownMinutes = 5 gives 300 seconds, which Update then counts down.
			if (data2 != null && data2.Cooldown <= 0)
			{
                data2.Cooldown = Globals.Instance.Parms.PvPTournamentParams.GetItemByID(data2.ID).CooldownMinutes*60; 
				Debug.Log("<color=yellow> Setting cooldown</color> : "+data2.Cooldown);
			}else{
                Debug.Log("<color=red> tourData == null. Cooldow set skipping!</color> Tour ID:" + _currentID);
            }
		}
		
		EventManager.Instance.callEvent(InGameEvent.SFS_PVP_TOURNAMENTS_SCHEDULE_UPDATE, tournamentData);
	}

	/// <summary>
	/// Counts every positive cooldown down by the elapsed seconds and clamps at zero. The owner
	/// must call it every frame for GetCooldownById to stay current.
	/// </summary>
	public void Update(float dt)
	{
		foreach (var data in _data.Values)
		{
			if (data.Cooldown > 0)
			{
				data.Cooldown -= dt;
				if (data.Cooldown < 0)
				{
					data.Cooldown = 0;
				}
			}
		}
	}
	
	private void GetTournamentStartDate()
	{
        SFSllxll.Instance.GetPvPTournamentState();
	}
	
	/// <summary>
	/// Server signal that the tournament has begun: it enters PLAY, marks the user data relevant
	/// and opens the schedule screen before raising the start event.
	/// </summary>
	public void OnTournamentStart(selrizo.PvPTournamentSchedule data)
	{
		Debug.Log ("<color=cyan>Tournament Start</color>");
		scheduleInfo = new PVPTournamentScheduleInfo (data);
		pvpTourState = selrizo.PvPTournaments.PvPTournamentState.PLAY;
		NeedToShowRewardWindow = true;

		tournamentData = new PVPTournamentData (Globals.Instance.Parms.PvPTournamentParams.GetItemByID(CurrentTournamentsID), scheduleInfo);

		UserDataRelevant = true;
		
		GameManager.Instance.SetState(eGameState.E_PVP_TOURNMENT_SCHEDULE, TournamentData);
		
		EventManager.Instance.callEvent(InGameEvent.SFS_PVP_TOURNAMENTS_START, tournamentData);
	}
	
	/// <summary>
	/// Checks for a null schedule here because UpdateTournamentScheduleData dereferences it.
	/// </summary>
	public void OnGetPvPTournamentUserState(selrizo.PvPTournamentSchedule state)
	{
		if (state == null) 
		{
			Debug.LogError("OnGetPvPTournamentUserState state == null");
			return;
		}

		if (state != null)
				UpdateTournamentScheduleData(state);
	}

	public int GetParticipantsCountById(int id)
	{
		PVPTourData data;
        if (_data.TryGetValue(id, out data))
		{
			return data.PaticipantsCount;
		}
		return 0;
	}

	public int GetCooldownById(int id)
	{
		PVPTourData data;
		if (_data.TryGetValue(id, out data))
		{
			return (int)data.Cooldown;
		}
		return 0;
	}

	public int GetWonCountById(int id)
	{
		PVPTourData data;
		if (_data.TryGetValue(id, out data))
		{
			return data.WonCount;
		}
		return 0;
	}

	public PvPTournamentParamItem GetCurrentTourParams()
	{
		return Globals.Instance.Parms.PvPTournamentParams.GetItemByID(_currentID);
	}

	/// <summary>
	/// timeStamp is in Unix seconds. With at least one second left, the per-tick countdown is
	/// subscribed. Otherwise the match counts as started straight away.
	/// </summary>
	private void StartCoutdownToMatch(long timeStamp)
	{
		if (!IsInTournament) {
			Debug.LogError("Trying to start pvp tournament countdown with no tour selected");
			return;
		}

        Debug.Log("<color=green>Starting match. Time left:" + (timeStamp - GlobalTimer.Instance.UnixTimeS) +
            "  DelaySec: " + GetCurrentTourParams().ToursParams.DelaySec +
            " ForceIntoBuilderTimeSec: " + GetCurrentTourParams().ToursParams.ForceIntoBuilderTimeSec +
            "</color>");
        
		pvpStartTime = timeStamp;

		if ((int)(pvpStartTime - GlobalTimer.Instance.UnixTimeS) >= 1) {
			wasTransferredInToBuilder = false;
			GlobalTimer.Instance.addEventListener(0, UpdateMatchCountdown);
		} else {
			Debug.Log ("<color=magenta>[PVPTournamentManager]</color> Start PvP time is < 1 sec");
			ResetDataRelevant ();
		}
	}

	public void StopCoutdownToMatch()
	{
		GlobalTimer.Instance.removeEventListener(0, UpdateMatchCountdown);
	}
	
	/// <summary>
	/// Timer callback for the pre-match countdown. It first moves the user into the builder once,
	/// then unsubscribes when the time reaches zero.
	/// </summary>
	public void UpdateMatchCountdown(ExtentionBehaviour.CallEventArgs callEventArgs)
	{
		// The listener is removed, and this tick ends here.
		if (!IsInTournament) {
			GlobalTimer.Instance.removeEventListener(0, UpdateMatchCountdown);
			Debug.Log ("UpdateMatchCountdown: Not in Tournament!");
			return;
		}

		matchCountDown = (int)(pvpStartTime - GlobalTimer.Instance.UnixTimeS);

		EventManager.Instance.callEvent(InGameEvent.PVP_TOURNAMENTS_START_COUNTDOWN_UPDATE, matchCountDown);

		// wasTransferredInToBuilder makes this fire only once. Because of the else, the zero check
		// is reached only on later ticks. Example: ForceIntoBuilderTimeSec = 10 and 30 s left
		// gives a transfer at 10 and a stop at 0.
		if (matchCountDown <= GetCurrentTourParams ().ToursParams.ForceIntoBuilderTimeSec && !wasTransferredInToBuilder) {
			wasTransferredInToBuilder = true;

			Debug.Log ("<color=green>Transferred In To Builder</color>");

			if(GameManager.Instance.CurrentState.state != eGameState.E_PVP_TOURNMENT)
				GameManager.Instance.SetState(eGameState.E_PVP_TOURNMENT, null);
			// Replaces the state stack with the match centre, tours list and schedule screens, so
			// going back from the builder returns through them.
			GameManager.Instance.CleanState();
			GameManager.Instance.AddStatesToStack(
				new GameStateData { state = eGameState.E_MATCH_CENTRE, type = eStateType.E_MAIN_DIALOG, fullscreenDialog = true, data = null });
			GameManager.Instance.AddStatesToStack(
				new GameStateData { state = eGameState.E_PVP_TOURS_LIST, type = eStateType.E_MAIN_DIALOG, fullscreenDialog = true, data = null });
			GameManager.Instance.AddStatesToStack(
				new GameStateData { state = eGameState.E_PVP_TOURNMENT_SCHEDULE, type = eStateType.E_MAIN_DIALOG, fullscreenDialog = true, data = TournamentData }
				);
            
			EventManager.Instance.callEvent(InGameEvent.PVP_TOURNAMENTS_OPEN_BUILDER, null); // Open Builder

		} else if (matchCountDown <= 0) {
			Debug.Log("<color=green>Auto Start PvP Match</color>");

			GlobalTimer.Instance.removeEventListener(0, UpdateMatchCountdown);
			
			ResetDataRelevant ();
		}
	}
	
	/// <summary>
	/// Stores the received opponent on the current match. With startTime true it runs the
	/// countdown. With false it only records the start time and acts as if the builder transfer had
	/// already happened.
	/// </summary>
	public void OnPvPMatchEvent(selrizo.PvPTimeOrder data, bool startTime = true)
	{
		if (data != null)
		{
            var opponent = new PvPOpponent(data);
            
			Singleton<Globals>.Instance.State.CurrentMatch.Opponent = opponent;
            Singleton<Globals>.Instance.State.CurrentMatch.Opponent.Type = eMatchType.PVP_TOURNAMENT;
            _pvpOpponent = opponent;
			HasOpponent = true;
			EventManager.Instance.callEvent(InGameEvent.SFS_PVP_TOURNAMENTS_OPPONENT_RECEIVED, null);
			if (startTime == true) 
			{
				StartCoutdownToMatch(Utils.ConvertServerTimeFromMs(data.timeout_end));
			} else 
			{
				pvpStartTime = Utils.ConvertServerTimeFromMs(data.timeout_end);
				matchCountDown = (int)(pvpStartTime - GlobalTimer.Instance.UnixTimeS);
				wasTransferredInToBuilder = true;

				ResetDataRelevant ();
			}
		}
		else
		{
			Debug.LogError("OnPvPMatchEvent <= 0 !");
			_pvpOpponent = null;
		}
	}

	public void ResetDataRelevant()
	{
		Debug.Log ("<color=yellow>Reseting Relevant Data and Opponent </color>");
		HasOpponent = false;
		UserDataRelevant = false;
	}

	/// <summary>
	/// Tells the server the user has quit and clears all per-tournament state. The _data records
	/// and the penalty time stay.
	/// </summary>
	public void EndTournament()
	{
		//Nodify Server we leave tournament!
		SFSllxll.Instance.PvPTournamentQuit ();

		Debug.Log ("<color=yellow>Exiting Tournament</color>");
		pvpTourState = selrizo.PvPTournaments.PvPTournamentState.NONE;

		_currentID = -1;
		NeedToShowRewardWindow = false;
		_pvpOpponent = null;
		tournamentData = null;
		wasTransferredInToBuilder = false;
		HasOpponent = false;
		UserDataRelevant = true;
		pvpStartTime = 0;
		NeedToShowRewardWindowOnMainGUI = false;
	}
	
	public void ResetMulct()
	{
		_mulct = 0;
	}
    
    public void OnRewardWindowShow()
    {
        NeedToShowRewardWindow = false;
    }
	
	
	/// <summary>
	/// Per-tournament record. Cooldown is in seconds and is counted down by Update.
	/// </summary>
	public class PVPTourData
	{
		public int ID;
		public int PaticipantsCount;
		public int WonCount;
		public float Cooldown;
	}

}



/// <summary>
/// Keeps the list of sections queued by OnTimeTick. Each add or remove prunes the sections that no
/// longer need a notification and publishes the remaining count.
/// </summary>
class PVPTournamentNotificationManager : Singleton<PVPTournamentNotificationManager>
{
    List<ePvPTournSection> OpenSectionsToCheck;

    public PVPTournamentNotificationManager()
    {
		OpenSectionsToCheck = new List<ePvPTournSection>();
    }
	
	public int CountOpenSectionToNotification{
		get{ return OpenSectionsToCheck.Count;}
	}
	
    /// <summary>
    /// Drops every section that NeedShowNotificationInSection rejects, then raises the count event
    /// even when the list was already empty.
    /// </summary>
    protected void ChecNotification()
    {
        if (OpenSectionsToCheck.Count > 0)
        {
            var removedSections = new List<ePvPTournSection>();
            foreach(var item in OpenSectionsToCheck){
                if(!NeedShowNotificationInSection(item)){
                    removedSections.Add(item);
                }
            }

            OpenSectionsToCheck.RemoveAll(a => removedSections.Contains(a));
        }
		
		EventManager.Instance.callEvent(InGameEvent.PVP_TOURNAMENTS_SECTION_OPEN, CountOpenSectionToNotification);
    }

    /// <summary>
    /// Stores the current time of day in seconds as a string under a key per section, then removes
    /// the section from the check list.
    /// </summary>
    public void UpdateLastTimeVisit(ePvPTournSection section)
    {
        PlayerPrefs.SetString("LastVisitTournSection_" + section.ToString(), GlobalTimer.Instance.Now.TimeOfDay.TotalSeconds.ToString());

        RemoveSectionFromCheck(section);
    }

    public double GetLastVisitTime(ePvPTournSection section)
    {
        // When nothing is stored, the current time of day is the default, so a section never
        // visited compares against now.
        return double.Parse(PlayerPrefs.GetString("LastVisitTournSection_" + section.ToString(), GlobalTimer.Instance.Now.TimeOfDay.TotalSeconds.ToString()));
    }

    public bool NeedShowNotificationInSection(ePvPTournSection section)
    {
        var param = Globals.Instance.Parms.PvPTournamentParams.GetSectionParams(section);

        // result = if section was open after last visit and section is now opened
        if (param.GetLastOpenTime() > this.GetLastVisitTime(section) && param.IsItOpen())
        {
            return true;
        }

        return false;
    }

    public void AddSectionToCheck(ePvPTournSection section)
    {
        // Duplicates are ignored, and the prune and event only run when the list actually changes.
        if (!OpenSectionsToCheck.Contains(section)){
            OpenSectionsToCheck.Add(section);
            this.ChecNotification();
        }
    }

    public void RemoveSectionFromCheck(ePvPTournSection section)
    {
        if (OpenSectionsToCheck.Contains(section))
        {
            OpenSectionsToCheck.Remove(section);
            this.ChecNotification();
        }
        else
        {
            print("OpenSectionsToCheck not Contains section = " + section.ToString());
        }
    }
}
