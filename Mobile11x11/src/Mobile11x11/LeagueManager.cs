/*
 * Tracks the player's PvP league standing and season lifecycle. InitFromProfile seeds the state,
 * and the server events subscribed in the constructor update it. Season changes set flags that
 * CoroutineCheck polls every frame, raising the season reward request or the league change dialog.
 * Closing those dialogs chains through ShowDialogs into the heal dialogs and then possibly the
 * defeat dialog. The static CalcTotalPosition overloads turn a league, division and position into
 * one overall rank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static ExtentionBehaviour;
using selrizo;
using selrizo;
using Selravex;
using Selravex.Yaml;
using Selravex.Utils;
using UnityEngine;

namespace Mobile11x11
{
	public class LeagueManager : INotifiableInterface, ICoroutineInstance
	{
		public const int NOTIFICATION_DELAY = 3600;
		public SeasonStatus SeasonStatus {
			get { return _seasonStatus; }
			set { _seasonStatus = value; }
		}

		protected SeasonStatus _seasonStatus = SeasonStatus.ACTIVE;
		protected long _leagueId;
		protected long _seasonId;
		protected int _leagueLevel;
		protected int _divisionLevel;
		protected int _points;
		/// <summary>
		/// Holds a millisecond timestamp. MulctLeft subtracts the current Selravex time and divides
		/// by 1000 to give the seconds remaining.
		/// </summary>
		protected long _mulct;
		protected bool _seasonIsEnd;
		protected bool _newSeasonAssigned;
		protected bool _showLeagueChangeRequired;
		protected bool _seasonRewardReq;

		public long StartDate { get; set; }
		public long EndDate { get; set; }

		/// <summary>
		/// A season counts as active only when the status is ACTIVE and either a league id is known
		/// or a new season has been assigned but no league has arrived yet.
		/// </summary>
		public bool IsInActiveSeason { get { return (CurrentLeagueID > 0 || _newSeasonAssigned) && _seasonStatus == SeasonStatus.ACTIVE;} }
		public long  CurrentLeagueID  { get {return _leagueId;} }
		public int   CurrentLeague    { get {return _leagueLevel;} }
		public int   CurrentDivisionLevel      { get {return _divisionLevel;} }
		/// <summary>
		/// The value is 1-based within the members list as sorted by Init. It is -1 when the list
		/// is missing (for example after EndSeason) or the user is not in it.
		/// </summary>
		public int   Position         {
			get
			{
				if(CurrentLeagueID == 0 || _leagueMembers == null) {
					Debug.LogError("Position is not available");
					return -1;
				}
				
				var myMemberId = SFSllxll.Instance.UserData.UserID;
				var pos = _leagueMembers.FindIndex(member => member.profile_id == myMemberId);
				if (pos != -1) {
					return pos +1;
				}

				return pos;
			}	
		}
		public int   CurrentPoints    { get {return _points;} }
		public Boolean IsPvPMulct 	  { get {return _mulct > 0;} }
		public long  MulctLeft  	  { get {return (_mulct - Singleton<Globals>.Instance.GetSelravexTimeMs()) / 1000; }
										set { _mulct = value; Debug.LogError(_mulct); } }
		public bool SeasonRewardAvailable 		{ get { return _seasonRewardReq; } }

		/// <summary>
		/// If the stored league level has no config entry, such as level 0, the league is derived
		/// from the current points instead.
		/// </summary>
		public LeagueParamsInfo.LeagueParam CurrentLeagueParam {
			get
			{
				var currentParam = Singleton<Globals>.Instance.Parms.LeaguesInfo.GetLeagueParam(CurrentLeague);
				if (currentParam == null) {
					currentParam =
						Singleton<Globals>.Instance.Parms.LeaguesInfo.GetLeagueParam(
							Singleton<Globals>.Instance.Parms.LeaguesInfo.GetLeagueNumberByPoints(_points));
				}
				return currentParam;
			}
		}

		public LeagueParamsInfo.LeagueParam NextLeagueParam {
			get { return Singleton<Globals>.Instance.Parms.LeaguesInfo.GetLeagueParam(CurrentLeague + 1); }
		}

		private List<PvPLeagueMember> _leagueMembers;
		public List<PvPLeagueMember> CurrentLeagueMembers {
			get { return _leagueMembers; }
		}

		public LeagueParamsInfo.LeagueDivisionParam CurrentDivisionParam {
			get { return CurrentLeagueParam.GetDivisionById(CurrentDivisionLevel); }
		}

		public LeagueParamsInfo.LeagueDivisionParam NextDivisionParam {
			get { return CurrentLeagueParam.GetDivisionById(CurrentDivisionLevel - 1); }
		}

		/// <summary>
		/// Lower division ids are better, so the next division is the current id minus one. When no
		/// such division exists, the target is the division with Id 3 of the league numbered one
		/// higher.
		/// </summary>
		public int MinimumPointsForNextLeague {
			get {
				var division = NextDivisionParam ?? NextLeagueParam.GetDivisionById(3);
				return division.MinimumPoints;
			}
		}

		/// <summary>
		/// This is in seconds and becomes negative once EndDate has passed.
		/// </summary>
		public long TimeLeft
		{
			get { return (EndDate - GlobalTimer.Instance.UnixTimeMs) / 1000; }
		}

		public PvPLeagueRecord PrevRecord { get; private set; }
		public PvPLeagueRecord Record { get; private set; }

		/// <summary>
		/// Deinitialize runs before the listeners are added, so the league id starts at 0 and the
		/// member list starts as null.
		/// </summary>
		public LeagueManager()
		{
			_mulct = 0;
			Deinitialize();
			
			EventManager.Instance.addEventListener(InGameEvent.SFS_PVP_LEAGUE_RESPONSE, UpdateLeague);
			EventManager.Instance.addEventListener(InGameEvent.SFS_PVP_LEAGUE_CHANGE, ChangeLeague);
			EventManager.Instance.addEventListener(InGameEvent.SFS_PVP_SEASON_ASSIGN, AssignSeason);
			EventManager.Instance.addEventListener(InGameEvent.SFS_PVP_SEASON_END, EndSeason);
			EventManager.Instance.addEventListener(InGameEvent.SFS_PVP_SEASON_START, StartSeason);
			EventManager.Instance.addEventListener(InGameEvent.SFS_PVP_SEASON_REWARD_RECEIVED, ReceiveSeasonReward);
			EventManager.Instance.addEventListener(InGameEvent.UI_PVP_SEASON_REWARD_RECEIVED, UISeasonRewardDialog);
			EventManager.Instance.addEventListener(InGameEvent.UI_LEAGUE_UP_DIALOG, UILeagueChangeDialog);
		}

		public void Init(PvPLeague league)
		{
			_leagueId		= league.league_id;
			_leagueLevel	= league.league_level;
			_divisionLevel	= league.division_level;
			_leagueMembers = league.members;
            
			// Sorts by league points descending. Equal points are ordered by profile_id
			// descending, and Position reads its rank from this order.
			_leagueMembers.Sort((x,y)=>x.league_points == y.league_points ? y.profile_id.CompareTo(x.profile_id) 
                                                                          : y.league_points.CompareTo(x.league_points));
		}

		public void InitFromProfile(PublicProfile profile)
		{
			ProfilePvPLeague league = profile.detailed_profile.pvp_league;
			_mulct = league.mulct_end;
			EndDate = profile.season_end_date;
			_leagueId = league.league_id;
			_seasonId = league.season_id;
			_leagueLevel = league.league_level;
			_divisionLevel = league.division_level;
			_points = league.points;
			Record = league.pvp_league_record;

			// Without a stored record, a default is built: league 1 (LastLeague), that league's
			// highest-Id division, and position 100.
			if (Record == null) {
				var lastLeague = Singleton<Globals>.Instance.Parms.LeaguesInfo.LastLeague;
				Record = new PvPLeagueRecord
				         {
					         league_level = lastLeague.LeagueNumber,
					         division_level = lastLeague.LastDivision.Id,
					         position = 100
				         };
			}

			Singleton<LocalNotificationController>.Instance.Register(this);

			Debug.Log($"League Inited from profile: Current League ({CurrentLeagueID}) CurrentPoints ({CurrentPoints}) SeasonEnd ({profile.season_end_date})");
		}

		public void ResetMulct()
		{
			_mulct = 0;
		}

		public void SetNotifications()
		{
			if (Singleton<Globals>.Instance.IsPvPLeagueAvailable()) {
				// TimeLeft is in seconds, so the notification is scheduled for the moment the
				// season ends.
				var delay = TimeLeft;
				string title = Localization.Get("push_league_season_finish_title");
				string text = Localization.Get("push_league_season_finish");
				Singleton<LocalNotificationController>.Instance.SetNotification(title, text, delay);
			}
		}

		/// <summary>
		/// Yields one frame per pass and stops after the first pass in which CheckUIFlags reports
		/// that nothing is left to wait for.
		/// </summary>
		public IEnumerator CoroutineCheck()
		{
			Debug.Log("League CoroutineCheck BEGIN");
			while (true) {
				yield return 0f;
				if (CheckUIFlags()) {
					Debug.Log("CheckUIFlags BREAK");
					break;
				}
			}
			Debug.Log("League CoroutineCheck END");
		}

		/// <summary>
		/// Returns false only while a league change dialog is pending and UI mounting is in
		/// progress, so the coroutine retries next frame. When the status is ON_UPDATE, the reward
		/// request wins and the league change flag is not looked at in that pass.
		/// </summary>
		protected bool CheckUIFlags()
		{
			Debug.Log($"CheckUIFlags, season status = {_seasonStatus}, _seasonRewardReq = {_seasonRewardReq}");
			if (_seasonStatus == SeasonStatus.ON_UPDATE) {
				SFSllxll.Instance.RequestSeasonReward();
				_seasonRewardReq = false;
			} else if (_showLeagueChangeRequired) {
				if (!UIRoot11x11.MountingInProcess) {
					EventManager.Instance.callEvent(InGameEvent.UI_LEAGUE_UP_DIALOG, null);
				} else {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// QUEUED marks a new season as assigned only when a season id has already been loaded.
		/// ON_UPDATE flags a pending season reward.
		/// </summary>
		public void SetSeasonStatusOnLogin(SeasonStatus status)
		{
			Debug.Log($"SetSeasonStatusOnLogin, status = {status}");
			_seasonStatus = status;
			switch (_seasonStatus) {
				case SeasonStatus.QUEUED:
					if (_seasonId > 0) {
						_newSeasonAssigned = true;
					}
					break;

				case SeasonStatus.ON_UPDATE:
					_seasonRewardReq = true;
					break;

				default:
					break;
			}
		}

		protected void UpdateLeague(CallEventArgs callEventArgs)
		{
			Debug.Log("League::UpdateLeague");
			var userData = callEventArgs.Content as PvPLeague;
			Init(userData);
			// Once a league is known the assigned-but-empty state is over, so IsInActiveSeason now
			// relies on the league id.
			_newSeasonAssigned = false;
			EventManager.Instance.callEvent(InGameEvent.UI_LEAGUE_DIALOG_UPDATE, null);
		}
        
		protected void ChangeLeague(CallEventArgs callEventArgs)
		{
			Debug.Log("League::ChangeLeague");
			var userData = callEventArgs.Content as PvPLeague;
			Init(userData);
			_newSeasonAssigned = false;
			// Moving into league 1 queues no league change dialog.
			if (userData.league_level != 1) {
				_showLeagueChangeRequired = true;
			}
		}

		protected void AssignSeason(CallEventArgs callEventArgs)
		{
			Debug.Log("League::AssignSeason");
			var season = callEventArgs.Content as PvpSeason;
			if (season != null) {
				UpdateSeason(season);
			} else {
				Debug.LogError("AssignSeason error - season is NULL");
			}
		}

		/// <summary>
		/// Clears the league id and members, so Position returns -1 until the next league update.
		/// </summary>
		protected void EndSeason(CallEventArgs callEventArgs)
		{
			Debug.Log("League::EndSeason");
			Debug.Log("CurrentLeagueID " + CurrentLeagueID);
			_seasonStatus = SeasonStatus.FINISHED;
			_seasonIsEnd = true;
			Debug.Log($"_seasonStatus = {_seasonStatus}");
			Deinitialize();
			_newSeasonAssigned = false;
			
			EventManager.Instance.callEvent(InGameEvent.UI_LEAGUE_DIALOG_UPDATE, null);
		}

		protected void StartSeason(CallEventArgs callEventArgs)
		{
			Debug.Log("League::StartSeason");
			// The reward is requested only when the previous season had finished without its
			// reward being collected.
			_seasonRewardReq = _seasonStatus == SeasonStatus.FINISHED;
			_seasonStatus = _seasonStatus == SeasonStatus.FINISHED ? SeasonStatus.ON_UPDATE : SeasonStatus.ACTIVE; // если эвент стартанул, когда игрок все еще не получил награду, перезаписываем статус
			
			EventManager.Instance.callEvent(InGameEvent.UI_LEAGUE_DIALOG_UPDATE, null);
		}

		private void UpdateSeason(PvpSeason season)
		{
			Debug.Log("League::UpdateSeason");
			StartDate = season.start_date;
			Debug.Log("UpdateSeason " + season.finish_date);
			EndDate = season.finish_date;
			_seasonStatus = season.season_status;
			Debug.Log($"_seasonStatus = {_seasonStatus}");
			_newSeasonAssigned = true;
		}

		protected void Deinitialize()
		{
			_leagueId = 0;
			_leagueMembers = null;
		}

		public void AddPoints(int points)
		{
			_points += points;
			EventManager.Instance.callEvent(InGameEvent.PVP_RATING_COUNT_CHANGE, _points);
		}

		/// <summary>
		/// The points are replaced by the server's value, not added. The current record moves to
		/// PrevRecord only when a new record arrives.
		/// </summary>
		private void ReceiveSeasonReward(CallEventArgs args)
		{
			var response = args.Content as SeasonReward;
			Singleton<Globals>.Instance.State.Resources.AddResourceCount(eCurrency.E_BOOST, response.boosters);
			_points = response.points;
			if (response.new_record != null) {
				PrevRecord = Record;
				Record = response.new_record;
			}
			_seasonStatus = SeasonStatus.ACTIVE; // После сброса сезона, самое время установить необходимое значение
			Debug.Log($"_seasonStatus = {_seasonStatus}");
			EventManager.Instance.callEvent(InGameEvent.UI_PVP_SEASON_REWARD_RECEIVED, response);
		}

		/// <summary>
		/// If a league change dialog is still pending, hooking ShowDialogs is left to
		/// UILeagueChangeDialog. Clearing both flags makes EndSeasonDialogRequired false, so
		/// whichever league dialog shows last adds the DIALOG_CLOSED listener.
		/// </summary>
		protected void UISeasonRewardDialog(CallEventArgs callEventArgs)
		{
			Debug.Log("League::UISeasonEndDialog");
			var response = callEventArgs.Content as SeasonReward;
			LeagueFinishDialog.Show(response);
			if (!ShowLeagueChangeRequired) {
				EventManager.Instance.addEventListener(InGameEvent.DIALOG_CLOSED, ShowDialogs);
			}
			_seasonIsEnd = false;
			_seasonRewardReq = false;
		}

		protected void UILeagueChangeDialog(CallEventArgs callEventArgs)
		{
			Debug.Log("League::UILeagueChangeDialog");
			LeagueUpDialog.Show();
			if (!EndSeasonDialogRequired) {
				EventManager.Instance.addEventListener(InGameEvent.DIALOG_CLOSED, ShowDialogs);
			}
			_showLeagueChangeRequired = false;
		}

		/// <summary>
		/// A null argument lets this be called directly. Otherwise only the closing of a
		/// LeagueUpDialog or LeagueFinishDialog counts. The listener removes itself, and heal
		/// dialogs start only when no league dialog is still pending and the heal manager needs to
		/// show them.
		/// </summary>
		public void ShowDialogs(CallEventArgs arg = null)
		{
			if (arg == null || arg.Content is LeagueUpDialog || arg.Content is LeagueFinishDialog) {
				EventManager.Instance.removeEventListener(InGameEvent.DIALOG_CLOSED, ShowDialogs);
				if (!EndSeasonDialogRequired && !ShowLeagueChangeRequired && Singleton<HealPlayersManager>.Instance.NeedToShow) {
					EventManager.Instance.addEventListener(InGameEvent.HEAL_DIALOGS_CLOSED, ShowDefeatDialog);
					Singleton<HealPlayersManager>.Instance.ShowHealDialogs();
				}
			}
		}

		/// <summary>
		/// The dialog shows only when the tactic master class has no problem dependency and the
		/// current PvP league match was lost on score.
		/// </summary>
		private void ShowDefeatDialog(CallEventArgs arg)
		{
			EventManager.Instance.removeEventListener(InGameEvent.HEAL_DIALOGS_CLOSED, ShowDefeatDialog);
			var dep = Singleton<Globals>.Instance.GetFirstProblemDependency(Singleton<Globals>.Instance.Parms.MasterClassParms
				.TrainingParms[MasterClassType.TACTIC].Dependencies);
			if (dep == null && Singleton<Globals>.Instance.State.CurrentMatch.Type == eMatchType.PVP_LEAGUE
				&& Singleton<Globals>.Instance.State.CurrentMatch.ScorePlayer < Singleton<Globals>.Instance.State.CurrentMatch.ScoreOpponent) {
				DefeatDialog.Show();
			}
		}

		public bool EndSeasonDialogRequired {
			get { return _seasonIsEnd && _seasonRewardReq; }
		}

		public bool ShowLeagueChangeRequired {
			get { return _showLeagueChangeRequired; }
		}

		public static int CalcTotalPosition(LeagueManager manager)
		{
			return CalcTotalPosition(manager.CurrentLeague, manager.CurrentDivisionLevel, manager.Position);
		}

		public static int CalcTotalPosition(PvPLeagueRecord record)
		{
			return CalcTotalPosition(record.league_level, record.division_level, record.position);
		}

		/// <summary>
		/// Each division takes 100 slots, and each league above this one adds 100 times its
		/// division count. For example, league 2, division 2, position 5, with top league 3 having
		/// 3 divisions: 5 + 100 = 105, then + 300 = 405.
		/// </summary>
		public static int CalcTotalPosition(int league, int division, int position)
		{
			if (league == 1 && division != 1) {
				Debug.LogError("First league have only one division. Current: " + division);
			}
			int pos = position;
			pos += (division - 1) * 100;
			var topLeagueNumber = Singleton<Globals>.Instance.Parms.LeaguesInfo.TopLeague.LeagueNumber;
			for (var i = topLeagueNumber; i > league; i--) {
				var leagueParam = Singleton<Globals>.Instance.Parms.LeaguesInfo.GetLeagueParam(i);
				pos += leagueParam.Divisions.Count * 100;
			}
			return pos;
		}
	}
}
