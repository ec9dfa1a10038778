using System.Collections;
using Library11x11;
using Mobile11x11;
using selrizo;
using SmartFoxClientAPI;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>What the alliance rating is sorted by.</summary>
public enum AllianceSortProperty
{
	E_RATING,
}

/// <summary>
/// The connection to the game server. A request goes out as an extension message named by its
/// command (the protocol type's name when it carries one), its body serialized by
/// SFSSerializer; what the server sends back is named by its protocol type (with a qualifier
/// after a dot when one type means several things), read back into that type and handed to the
/// handler registered for the command.
/// </summary>
public class SFSllxll : MonoBehaviourSingleton<SFSllxll>
{
	/// <summary>The logged-in account; UserID is -1 until login.</summary>
	public class UserDataInfo
	{
		public long UserID = -1;
		public string DisplayName;
	}

	public UserDataInfo UserData = new UserDataInfo();

	private const string DEVICE_ID_KEY = "DeviceId";
	private readonly SFSSerializer _serializer = new SFSSerializer();
	private readonly Dictionary<string, Action<object>> _handlers = new Dictionary<string, Action<object>>();
	private SmartFoxClient _sfs;
	private string _host;
	private int _port;

	public bool IsConnected
	{
		get { return _sfs != null && _sfs.IsConnected; }
	}

	public void ConnectionSetup(string host, int port)
	{
		_host = host;
		_port = port;
	}

	/// <summary>Connects to the server set up; once connected, logs in.</summary>
	public void Connect()
	{
		if (_sfs == null)
		{
			_sfs = new SmartFoxClient();
			_sfs.OnConnection += OnConnection;
			_sfs.OnConnectionLost += () =>
			{
				EventManager.Instance.callEvent(InGameEvent.SFS_CONNECTION_ERROR);
				ReconnectDialog.Show();
			};
			_sfs.OnExtensionResponse += OnExtensionResponse;
		}
		_sfs.Connect(_host, _port);
	}

	public void Disconnect()
	{
		if (_sfs != null)
			_sfs.Disconnect();
	}

	/// <summary>Calls handler with each message of type T the server sends.</summary>
	public void On<T>(Action<T> handler)
	{
		On(typeof(T).Name, message => handler((T)message));
	}

	/// <summary>Calls handler with what the server sends as command (null when it has no body).</summary>
	public void On(string command, Action<object> handler)
	{
		_handlers[command] = handler;
	}

	/// <summary>Raises gameEvent with each message the server sends as command.</summary>
	private void Raise(string command, InGameEvent gameEvent)
	{
		On(command, message => EventManager.Instance.callEvent(gameEvent, message));
	}

	public void Send(string command, object message = null)
	{
		MemoryStream body = new MemoryStream();
		if (message != null)
			_serializer.Serialize(body, message);
		_sfs.SendXtMessage(command, body.ToArray());
	}

	/// <summary>Both sides are ready: the builder waiting for the start closes and the match is shown.</summary>
	private void OnMatchTime(PvPTimeView view)
	{
		if (view.state != PvPState.FIRST_TIME)
			return;
		BuilderDialog builder = SelravexUIRoot.Instance.GetModuleComponent<BuilderDialog>();
		if (builder != null)
			builder.Close();
		// The viewer takes the match from here: its kind, and both sides as they kick off.
		MatchKeeper match = Globals.Instance.State.CurrentMatch;
		PVPTournamentManager tournament = Globals.Instance.State.PvPTournamentManager;
		Viewer.DataController data = Viewer.DataController.Instance;
		data.Clear();
		data.MatchType = match.Type;
		data.MatchInfo1 = match.Type == eMatchType.PVP_TOURNAMENT ? tournament.CurrentTournamentsID : Globals.Instance.State.LeagueManager.CurrentLeague;
		data.MatchInfo2 = match.Type == eMatchType.PVP_TOURNAMENT ? (int)tournament.TournamentData.UserCurrentState.userStage : 0;
		foreach (TeamInfo team in new[] { Globals.Instance.State.Team, match.Opponent })
		{
			team.StartMatchTop11 = team.GetSkillOnField();
			team.StartMatchStamina = team.GetAverageStaminaOnField();
		}
		GameManager.Instance.SetState(eGameState.E_MATCH_VIEW);
	}

	public void Send(object message)
	{
		Send(message.GetType().Name, message);
	}

	private void Awake()
	{
		On<Profile>(OnProfile);
		Raise("PvPLeague", InGameEvent.SFS_PVP_LEAGUE_RESPONSE);
		Raise("PvPLeague.Change", InGameEvent.SFS_PVP_LEAGUE_CHANGE);
		Raise("PvpSeason", InGameEvent.SFS_PVP_SEASON_ASSIGN);
		Raise("SeasonEnd", InGameEvent.SFS_PVP_SEASON_END);
		Raise("SeasonStart", InGameEvent.SFS_PVP_SEASON_START);
		Raise("SeasonReward", InGameEvent.SFS_PVP_SEASON_REWARD_RECEIVED);
		Raise("BoostersChange", InGameEvent.SFS_BOOSTER_CHANGE);
		Raise("PaymentBoostersChange", InGameEvent.SFS_BOOSTER_PAYMENT_CHANGE);
		Raise("PaymentBoostersChange.Subscription", InGameEvent.SFS_SUBSCRIPTION_BOUGHT);
		Raise("ChampionshipDivision", InGameEvent.SFS_CHAMPIONSHIP_DIVISION_SCHEDULED);
		Raise("OpponentTeamInfo", InGameEvent.SFS_PVP_PLAYER_PROFILE_RECEIVED);
		On<ChatMessage>(message => ChatController.Instance.OnMessage(message));
		On<PromoNotification>(promo => Globals.Instance.State.PromoManager.UpdatePromoOffers(promo));
		On<selrizo.Quests>(quests => Globals.Instance.State.Quests.UpdateAllQuests(quests));
		On<PurchaseQuest>(quest => Globals.Instance.State.Quests.OnPurchaseQuest(quest));
		On<WaitingPvPTournaments>(list => Globals.Instance.State.PvPTournamentManager.UpdateTournamentListData(list));
		On("WaitingPvPTournament.Join", join => Globals.Instance.State.PvPTournamentManager.OnJoinTournament(((WaitingPvPTournament)join).id));
		On("WaitingPvPTournament.Leave", leave => Globals.Instance.State.PvPTournamentManager.OnLeaveTournament());
		On<PvPTournamentSchedule>(schedule => Globals.Instance.State.PvPTournamentManager.UpdateTournamentScheduleData(schedule));
		On("PvPTournamentSchedule.Start", schedule => Globals.Instance.State.PvPTournamentManager.OnTournamentStart((PvPTournamentSchedule)schedule));
		// The player's tournaments as the server keeps them (state, cooldowns, wins), as at login.
		On<PvPTournaments>(tournaments => Globals.Instance.State.PvPTournamentManager.InitFromProfile(new DetailedProfile { pvp_tournaments = tournaments }));
		On<PvPTimeOrder>(order =>
		{
			// A league match the search found; a tournament's comes through its manager.
			if (Globals.Instance.State.PvPTournamentManager.IsInTournament)
				Globals.Instance.State.PvPTournamentManager.OnPvPMatchEvent(order);
			else
				EventManager.Instance.callEvent(InGameEvent.PVP_MATCH_WAS_FOUND, order);
		});
		On<PvPTimeView>(OnMatchTime);
		On<PvPTimeResult>(result => Viewer.DataController.Instance.AddTime(result));
		On<Transfer>(transfer =>
		{
			Globals.Instance.State.Transfer.Init(transfer);
			EventManager.Instance.callEvent(InGameEvent.SFS_TRANSFER_GENERATED, transfer);
		});
		On<PurchaseKicker>(OnPurchaseKicker);
		On<SellKickerResponse>(OnSellKicker);
		On<ExchangeBoosters>(exchange =>
		{
			Globals.Instance.State.Resources.SetResourceCount(ToCurrency(exchange.type), exchange.currency);
			EventManager.Instance.callEvent(InGameEvent.BOOSTER_EXCHANGE_SUCCESS, exchange);
		});
		On<LevelUpResponse>(OnLevelUp);
		// The server takes a purchase's receipt back once it has credited it.
		On<RestorePayment>(payment => EventManager.Instance.callEvent(InGameEvent.SFS_COMPLETE_PAYMENT, true));
		On<UpdateCommonInfo>(info =>
		{
			UserData.DisplayName = info.display_name;
			Globals.Instance.State.Team.Name = info.display_name;
			Globals.Instance.State.Team.CountryID = info.country_id;
			EventManager.Instance.callEvent(InGameEvent.SFS_CHANGE_NAME_OK, info);
		});
		On<HealInjuryResponse>(healed =>
		{
			Mobile11x11.Player player = Globals.Instance.State.Team.TeamList.Find(p => p.PlayerId == healed.kicker_id);
			player.Injury = InjuryType.NONE;
			player.InjuryEndTime = 0;
			Globals.Instance.State.Resources.SetResourceCount(ToCurrency(healed.currency_type), healed.currency.value);
			EventManager.Instance.callEvent(InGameEvent.PLAYER_HEALING_END, player);
		});
		On<AllianceRating>(rating =>
		{
			Globals.Instance.State.Alliance.LastListAlliances = rating.top.ConvertAll(a => { AllianceInfo info = new AllianceInfo(); info.Init(a); return info; });
			EventManager.Instance.callEvent(InGameEvent.SFS_ALLIANCE_LIST_WAS_RECIEVED, rating);
		});
		On<FullAllianceInfo>(info =>
		{
			Globals.Instance.State.Alliance.OnLocalInfo(info);
			EventManager.Instance.callEvent(InGameEvent.SFS_LOCAL_ALLIANCE_INFO_WAS_RECIEVED, info);
		});
		On("FullAllianceInfo.Joined", info =>
		{
			Globals.Instance.State.Alliance.OnJoined((FullAllianceInfo)info);
			EventManager.Instance.callEvent(InGameEvent.SFS_LOCAL_ALLIANCE_INFO_WAS_RECIEVED, info);
			EventManager.Instance.callEvent(InGameEvent.UI_YOU_WERE_ACCEPTED_TO_ALLIANCE, info);
		});
		On("JoinToAllianceResponse.Waiting", waiting =>
		{
			Globals.Instance.State.Alliance.OnWaiting();
			EventManager.Instance.callEvent(InGameEvent.UI_YOU_WAITING_TO_APPROVE);
			EventManager.Instance.callEvent(InGameEvent.UI_ALLIANCE_UPDATED, Globals.Instance.State.Alliance.Local);
		});
		// The player's place once he has left his alliance or taken back his request: none.
		On<ProfileAlliance>(place =>
		{
			Globals.Instance.State.Alliance.InitFromProfile(place);
			EventManager.Instance.callEvent(InGameEvent.UI_YOU_LEAVE_ALLIANCE);
		});
		Raise("JoinToAllianceResponse.AlreadyInAlliance", InGameEvent.UI_PLAYER_ALREADY_IN_ALLIANCE);
		On("FullAllianceInfo.Remote", info =>
		{
			Globals.Instance.State.Alliance.Remote.Init((FullAllianceInfo)info);
			EventManager.Instance.callEvent(InGameEvent.SFS_ALLIANCE_INFO_WAS_RECIEVED, info);
		});
	}

	private void Update()
	{
		if (_sfs != null)
			_sfs.ProcessEvents();
	}

	/// <summary>
	/// Once connected, logs in; a connection that could not be made offers the reconnect dialog,
	/// as a lost one does, once the frame has closed the dialog that tried it. With no server
	/// chosen (the balancer did not answer) there is nothing to reconnect to: the game starts over
	/// to ask the balancer again.
	/// </summary>
	private void OnConnection(bool success)
	{
		EventManager.Instance.callEvent(success ? InGameEvent.SFS_CONNECTION_SUCCESS : InGameEvent.SFS_CONNECTION_ERROR);
		if (success)
			Login();
		else
			StartCoroutine(OfferReconnect());
	}

	private IEnumerator OfferReconnect()
	{
		yield return null;
		if (_host == null)
			SceneManager.LoadScene("ReinitScene");
		else if (SelravexUIRoot.Instance.GetModuleComponent<ReconnectDialog>() == null)
			ReconnectDialog.Show();
	}

	/// <summary>The game's connection goes with it, as a reload destroys it.</summary>
	private void OnDestroy()
	{
		Disconnect();
	}

	/// <summary>The device logs in by its own id, which it keeps.</summary>
	private void Login()
	{
		string deviceId = PlayerPrefs.GetString(DEVICE_ID_KEY);
		if (string.IsNullOrEmpty(deviceId))
		{
			deviceId = Guid.NewGuid().ToString("N");
			PlayerPrefs.SetString(DEVICE_ID_KEY, deviceId);
			PlayerPrefs.Save();
		}
		Send(new common.LoginRequest { version = 1, primary_auth_token = new common.AuthToken { type = common.AuthType.NONE, data = deviceId } });
	}

	/// <summary>The login's answer: the account and its club fill the game's state.</summary>
	private void OnProfile(Profile profile)
	{
		DetailedProfile detailed = profile.detailed_profile;
		LoginNotifications login = profile.login_notifications;
		UserData.UserID = detailed.profile_id;
		UserData.DisplayName = detailed.display_name;
		GlobalState state = Globals.Instance.State;
		if (login != null)
			Globals.Instance.ServerTimeDiffMs = login.server_timestamp - Selravex.Utils.GlobalTimer.Instance.UnixTimeMs;
		state.InitFromProfile(detailed);
		state.LeagueManager.InitFromProfile(new PublicProfile { detailed_profile = detailed, season_end_date = login != null ? login.season_end_date : 0 });
		if (login != null)
			state.LeagueManager.SetSeasonStatusOnLogin(ToClientStatus(login.season_status));
		state.Quests.InitFromProfile(detailed);
		state.Alliance.InitFromProfile(detailed.club_info.profile_alliance);
		state.PvPTournamentManager.InitFromProfile(detailed);
		TutorialController.Instance.InitFromProfile(detailed.tutorials);
		EventManager.Instance.callEvent(InGameEvent.SFS_PROFILE_RECIEVED, detailed);
	}

	/// <summary>A player bought from the market joins the team, paid for.</summary>
	private void OnPurchaseKicker(PurchaseKicker purchase)
	{
		GlobalState state = Globals.Instance.State;
		Mobile11x11.Player player = new Mobile11x11.Player();
		player.UpdateFromKicker(purchase.kicker, false);
		player.KitInfo = state.Team.Kit;
		state.Team.TeamList.Add(player);
		TransferSlot bought = state.Transfer.Players.Find(slot => slot.Id == purchase.id);
		state.Transfer.Players.Remove(bought);
		state.Resources.SetResourceCount(ToCurrency(purchase.currency_type), purchase.currency.value);
		if (bought != null)
			EventManager.Instance.callEvent(InGameEvent.PLAYER_BOUGHT, bought);
	}

	private void OnSellKicker(SellKickerResponse sale)
	{
		GlobalState state = Globals.Instance.State;
		Mobile11x11.Player sold = state.Team.TeamList.Find(p => p.PlayerId == sale.kicker_id);
		state.Team.TeamList.Remove(sold);
		state.Resources.SetResourceCount(eCurrency.E_MONEY, sale.money.value);
		if (sold != null)
			EventManager.Instance.callEvent(InGameEvent.PLAYER_SOLD, sold);
	}

	/// <summary>A training started, or ended at once for boosters: the player's level and end, and the XP left.</summary>
	private void OnLevelUp(LevelUpResponse levelUp)
	{
		Mobile11x11.Player player = Globals.Instance.State.Team.TeamList.Find(p => p.PlayerId == levelUp.id);
		player.Level = levelUp.level;
		player.TrainingEndTime = levelUp.end_time / 1000;
		Globals.Instance.State.Resources.SetResourceCount(eCurrency.E_XP, levelUp.xp_left);
		EventManager.Instance.callEvent(player.Process == ePlayerProcessType.E_TRAINING ? InGameEvent.PLAYER_TRAINING_START : InGameEvent.PLAYER_TRAINING_END, player);
	}

	public static eCurrency ToCurrency(ResourceType type)
	{
		switch (type)
		{
			case ResourceType.XP: return eCurrency.E_XP;
			case ResourceType.BOOSTERS: return eCurrency.E_BOOST;
			case ResourceType.UNION_POINTS: return eCurrency.E_UNION_POINTS;
			default: return eCurrency.E_MONEY;
		}
	}

	/// <summary>The server's season stage as the league sees it.</summary>
	private static Mobile11x11.SeasonStatus ToClientStatus(selrizo.SeasonStatus status)
	{
		switch (status)
		{
			case selrizo.SeasonStatus.PREPARATORY_SEASON_STAGE: return Mobile11x11.SeasonStatus.QUEUED;
			case selrizo.SeasonStatus.CALCULATING_RESULTS: return Mobile11x11.SeasonStatus.FINISHED;
			case selrizo.SeasonStatus.READY_FOR_REWARD: return Mobile11x11.SeasonStatus.ON_UPDATE;
			default: return Mobile11x11.SeasonStatus.ACTIVE;
		}
	}

	private void OnExtensionResponse(string command, byte[] data)
	{
		Action<object> handler;
		if (!_handlers.TryGetValue(command, out handler))
		{
			Debug.LogWarning("SFSllxll: nothing handles " + command);
			return;
		}
		// A command names the protocol type of its body, before any qualifier after a dot.
		Type type = typeof(DetailedProfile).Assembly.GetType("selrizo." + command.Split('.')[0]);
		handler(type != null ? _serializer.Deserialize(new MemoryStream(data), null, type) : null);
	}

	public void RequestPvpLeague() { Send("RequestPvpLeague"); }
	public void RequestSeasonReward() { Send("RequestSeasonReward"); }
	public void SendTempSeasonRewardConfirmation() { Send("SendTempSeasonRewardConfirmation"); }
	public void RequestTransferInit() { Send("RequestTransferInit"); }
	public void SendInvalidArrangementRequest() { Send("SendInvalidArrangementRequest"); }
	public void GetPvPTournamentState() { Send("GetPvPTournamentState"); }
	public void PvPTournamentQuit() { Send("PvPTournamentQuit"); }
	public void SendPvPTournamenLeave() { Send("SendPvPTournamenLeave"); }
	public void SendPvPTournamenList() { Send("SendPvPTournamenList"); }
	public void SendPvPTournamenSchedule() { Send("SendPvPTournamenSchedule"); }
	public void StopLookingForMatch() { Send("StopLookingForMatch"); }

	/// <summary>A page of the alliance rating; the server sends it as AllianceRating.</summary>
	public void GetAllianceRatingList(int page, common.SortOrder order, AllianceSortProperty property)
	{
		Send("GetAllianceRatingList", new common.Int32 { value = page });
	}

	public void SendPvPTournamenJoin(int id)
	{
		Send("SendPvPTournamenJoin", new WaitingPvPTournament { id = id });
	}

	public void SendPvPTournamenSkipCooldown(int id)
	{
		Send("SendPvPTournamenSkipCooldown", new WaitingPvPTournament { id = id });
	}

	public void GetPvPProfileInfo(long profileId)
	{
		Send("GetPvPProfileInfo", new ShortProfile { profile_id = profileId });
	}

	/// <summary>The team's name and country; the server answers with what it keeps.</summary>
	public void UpdateCommonInfo(string name, int countryId)
	{
		Send(new UpdateCommonInfo { display_name = name, country_id = countryId });
	}

	public void ExchangeBoostersRequest(ResourceType type, int boosters)
	{
		Send(new ExchangeBoosters { type = type, currency = boosters });
	}

	/// <summary>A light injury is healed by a doctor, a heavy one by a surgeon.</summary>
	public void HealInjuryRequest(Mobile11x11.Player player)
	{
		Send(new selrizo.HealInjuryRequest
		{
			kicker_id = player.PlayerId,
			specialist = player.Injury == InjuryType.HEAVY ? SpecialistType.SURGEON : SpecialistType.DOCTOR,
		});
	}

	public void PlayerTrainingRequest(Mobile11x11.Player player)
	{
		Send("PlayerTrainingRequest", new UpdateKicker { kicker_id = player.PlayerId });
	}

	public void RequestBoostTraining(Mobile11x11.Player player)
	{
		Send("RequestBoostTraining", new UpdateKicker { kicker_id = player.PlayerId });
	}

	public void MasterClassBoostTrainingRequest(Mobile11x11.Player player)
	{
		Send("MasterClassBoostTrainingRequest", new UpdateKicker { kicker_id = player.PlayerId });
	}

	/// <summary>Sends the player's skills as the profile set them.</summary>
	public void RequestUpdateKicker(Mobile11x11.Player player)
	{
		Team team = Utils.GetPvPTeamFromInfo(new TeamInfo { TeamList = new PlayerList { player } }, true);
		Send(new UpdateKicker { kicker_id = player.PlayerId, skill = team.main_kickers[0].skill });
	}

	/// <summary>The side is ready: its team goes with it as it was readied, with the match's set-piece takers.</summary>
	public void RequestStartTime(PvPState state)
	{
		TeamInfo team = Globals.Instance.State.Team;
		Team ready = Utils.GetPvPTeamFromInfo(team, false);
		ready.roles = Roles(team.CurrentMatchFreeKickList, team.CurrentMatchCornerList, team.CurrentMatchPenaltyList);
		Send("RequestStartTime", new PvPTimeOrder { state = state, first = ready });
	}

	public void SendServerMessage(string text, ChatMessageType type)
	{
		Send(new ChatRequest { type = type, message = text });
	}

	/// <summary>The set-piece takers go by their players' ids.</summary>
	public void SendUpdatedTeamRoles(List<Footballer> freeKick, List<Footballer> corner, List<Footballer> penalty)
	{
		Send(new UpdateTeamRolesRequest { roles = Roles(freeKick, corner, penalty) });
	}

	private static TeamRoles Roles(List<Footballer> freeKick, List<Footballer> corner, List<Footballer> penalty)
	{
		TeamRoles roles = new TeamRoles();
		roles.penalty_kicker_ids.AddRange(Ids(penalty));
		roles.corner_kicker_ids.AddRange(Ids(corner));
		roles.free_kick_kicker_ids.AddRange(Ids(freeKick));
		return roles;
	}

	/// <summary>Each player's default and saved position.</summary>
	public void SaveArrangement(PlayerList team)
	{
		SaveArrangementRequest request = new SaveArrangementRequest();
		request.arrangement.AddRange(team.ConvertAll(p => new KickerArrangement { kicker_id = p.PlayerId, default_position = p.DefaultPosition, saved_position = p.SavedPosition }));
		Send(request);
	}

	public void UpdateTactics(Tactic tactic)
	{
		Send(new UpdateTacticsRequest { strategy = new Strategy { general_tactic = (int)tactic.GeneralTactic, attack_style = (int)tactic.AttackStyle, tackling_style = (int)tactic.TacklingStyle } });
	}

	public void StartLookingForMatch()
	{
		Send(new JoinLeagueMatcher { team = Utils.GetPvPTeamFromInfo(Globals.Instance.State.Team, false) });
	}

	private static List<int> Ids(List<Footballer> footballers)
	{
		return footballers.FindAll(f => f != null).ConvertAll(f => ((Mobile11x11.Player)f).PlayerId);
	}
}
