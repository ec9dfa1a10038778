/*
 * Fills the match header panel of the statistics dialog: competition line, both teams' flags,
 * names, manager levels, kits, squad strength and stamina, the score, and either a reward table or
 * a ball-possession summary. Init picks the data source by dialog type: End and StartMatch read
 * the global game state and the viewer data controller, while Replay and StartReplay read the
 * replay data controller. End and Replay show final values and the score; StartMatch and
 * StartReplay show kickoff values with "VS" and move widgets to fit. The stamina callbacks mirror
 * each bar's value as a rounded percent, and the opponent click opens the current match opponent's
 * profile.
 */
using UnityEngine;
using System.Collections.Generic;
using Library11x11;
using ViewerReplay;

public class MatchResultContent : MonoBehaviour
{
	/// <summary>
	/// Width limit handed to the ellipsis clamp in InitName for both team names.
	/// </summary>
	private const int NameMaxWidth = 570;
	/// <summary>
	/// Local Y for the time label when the possession summary is shown in place of rewards.
	/// </summary>
	private const int TimeNumberPos = -386;
	/// <summary>
	/// Local Y for the time label when no reward table is shown, used by the live and replay end
	/// views.
	/// </summary>
	private const int MatchEndPos = -500;
	/// <summary>
	/// Y for both stamina bars in the live StartMatch layout only; the StartReplay layout leaves
	/// the bars where they are.
	/// </summary>
	private const int StaminaBarPos = -345;
	/// <summary>
	/// Y for both squad-strength widgets in the live StartMatch layout only.
	/// </summary>
	private const int Top11Pos = -450;
	/// <summary>
	/// Taller label height used when the time label shows the technical-win text.
	/// </summary>
	private const int TechnicalWinLabelHeight = 90;
	
	[SerializeField]
	Selravex.UI.SelravexUILabel _matchTypeLbl;
	
	[SerializeField]
	[Header("Reward")]
	UITable _rewardTable;
	[SerializeField]
	Selravex.UI.SelravexUILabel _xpLbl;
	[SerializeField]
	Selravex.UI.SelravexUILabel _moneyLbl;
	[SerializeField]
	Selravex.UI.SelravexUILabel _mgrLbl;
	[SerializeField]
	Selravex.UI.SelravexUILabel _ratingLbl;
	
	[SerializeField]
	[Header("Home")]
	Flag _homeFlag;
	[SerializeField]
	Selravex.UI.SelravexUILabel _homeName;
	[SerializeField]
	Selravex.UI.SelravexUISprite _homeManagerLevelIcon;
	[SerializeField]
	Selravex.UI.SelravexUILabel _homeManagerLevel;
	[SerializeField]
	BigShirt _homeShirt;
	[SerializeField]
	ProgressBar _homeStaminaBar;
	[SerializeField]
	Selravex.UI.SelravexUILabel _homeStaminaLabel;
	[SerializeField]
	GameObject _homeTop11;
	[SerializeField]
	Selravex.UI.SelravexUILabel _homeTop11Label;
	
	[SerializeField]
	[Header("Opponent")]
	Flag _opponentFlag;
	[SerializeField]
	Selravex.UI.SelravexUILabel _opponentName;
	[SerializeField]
	Selravex.UI.SelravexUISprite _opponentManagerLevelIcon;
	[SerializeField]
	Selravex.UI.SelravexUILabel _opponentManagerLevel;
	[SerializeField]
	BigShirt _opponentShirt;
	[SerializeField]
	ProgressBar _opponentStaminaBar;
	[SerializeField]
	Selravex.UI.SelravexUILabel _opponentStaminaLabel;
	[SerializeField]
	GameObject _opponentTop11;
	[SerializeField]
	Selravex.UI.SelravexUILabel _opponentTop11Label;
	[SerializeField]
	[Header("Misc")]
	Selravex.UI.SelravexUILabel _timeNumberLbl;
	[SerializeField]
	Selravex.UI.SelravexUILabel _scoreLbl;
	[SerializeField]
	Selravex.UI.SelravexUILabel _penaltyScoreLbl;
	[SerializeField]
	GameObject _ballProcessObj;
	[SerializeField]
	Selravex.UI.SelravexUILabel _homeBallProcess;
	[SerializeField]
	Selravex.UI.SelravexUILabel _opponentBallProcess;
	
	
	/// <summary>
	/// Widgets are only hidden, moved or shifted here, never first put back to a default, so each
	/// call assumes the prefab layout and InitName's position shift adds up across calls.
	/// </summary>
	public void Init(MatchStatisticDialog.DialogType type)
	{
		IViewerDataController dataController;
		
		// Both replay dialog types take match type and info from the replay controller; End and
		// StartMatch take them from the live viewer controller.
		if (type == MatchStatisticDialog.DialogType.Replay ||
		    type == MatchStatisticDialog.DialogType.StartReplay) {
			dataController = MonoBehaviourSingleton<ReplayDataController>.Instance;
		} else {
			dataController = Viewer.DataController.Instance;
		}
		
		// MatchInfo1 and MatchInfo2 mean different things per match type: a country id and tour
		// stage for world tour, two raw values formatted directly for championship, a league
		// number for PvP league, and a tournament id plus stage for PvP tournament.
		switch (dataController.MatchType) {
			case Mobile11x11.eMatchType.WORLD_TOUR:
			{
			    _matchTypeLbl.Alias = "wt_tour_info";
			    
			    // The stage text is looked up by casting MatchInfo2 to eTourStage and using the
			    // enum name as the localization key.
			    Mobile11x11.Country country = Mobile11x11.Globals.Instance.Parms.Countries.GetCountryById(dataController.MatchInfo1);
				_matchTypeLbl.Format(country.GetLocalizedName(),
				                     Localization.Get(((Mobile11x11.eTourStage) dataController.MatchInfo2).ToString()).String);
				break;
			}
			
			case Mobile11x11.eMatchType.CHAMPIONSHIP:
			case Mobile11x11.eMatchType.CHAMPIONSHIP_REPLAY:
			{
				_matchTypeLbl.Alias = "championship_tour_info";
				_matchTypeLbl.Format(dataController.MatchInfo1, dataController.MatchInfo2);
				break;
			}
			case Mobile11x11.eMatchType.PVP_LEAGUE:
			case Mobile11x11.eMatchType.FAKE_PVP_LEAGUE:
			{
				_matchTypeLbl.Alias = "pvp_tour_info";
				// The key is built by appending MatchInfo1, so league 3 looks up "league_3".
				_matchTypeLbl.Format(Localization.Get("league_" + dataController.MatchInfo1).String);
				break;
			}
			
			case Mobile11x11.eMatchType.PVP_TOURNAMENT:
			{
				_matchTypeLbl.Alias = "pvp_tournament_info";
				string tournamentName = Localization.Get(Mobile11x11.Globals.Instance.Parms.PvPTournamentParams.GetItemByID(dataController.MatchInfo1).NameAlias).String;
				_matchTypeLbl.Format(tournamentName,
				                     Localization.Get(((Mobile11x11.eTourStage) dataController.MatchInfo2).ToString()).String);
				break;
			}
			// Every other match type has no competition line, so the label is hidden.
			default:
			{
				_matchTypeLbl.gameObject.SetActive(false);
				break;
			}
		}

		// In the live branch team details come from the global game state rather than from
		// dataController.
		if (type == MatchStatisticDialog.DialogType.End ||type == MatchStatisticDialog.DialogType.StartMatch) {
			// Starts as the match time at the viewer's current frame; in End the reward branches
			// overwrite it with a finish or technical-win alias.
			_timeNumberLbl.Alias = Viewer.DataController.Instance.GetTimeNumberByNumberFrame(Viewer.TimeController.Instance.Frame).ToString();
			
			_homeFlag.CountryID = Mobile11x11.Globals.Instance.State.Team.CountryID;
			InitManagerLevel(_homeManagerLevel, Mobile11x11.Globals.Instance.State.ManagerLevel);
			InitName(_homeName, _homeManagerLevelIcon, Mobile11x11.Globals.Instance.State.Team.UIName);
			
			_opponentFlag.CountryID = Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.CountryID;
			InitManagerLevel(_opponentManagerLevel, Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.ManagerLevel);
			InitName(_opponentName, _opponentManagerLevelIcon, Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.UIName);
			
			_homeShirt.KitInfo = Mobile11x11.Globals.Instance.State.Team.Kit;
			_opponentShirt.KitInfo = Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.Kit;
			
			// End shows current squad strength and average on-field stamina; the START MATCH
			// branch shows the values stored at kickoff.
			if (type == MatchStatisticDialog.DialogType.End) {
				_homeTop11Label.text = Mobile11x11.Globals.Instance.State.Team.GetSkillOnField().ToString();
				_opponentTop11Label.text = Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.GetSkillOnField().ToString();
				
				int stamina = Mobile11x11.Globals.Instance.State.Team.GetAverageStaminaOnField();
				_homeStaminaBar.CurrentValue = stamina;
				_homeStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(stamina);
				
				stamina = Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.GetAverageStaminaOnField();
				_opponentStaminaBar.CurrentValue = stamina;
				_opponentStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(stamina);
				
				// Scores are read at the last frame; TottalCountGameFrame is a count, so the last
				// index is one less.
				int frame = Viewer.TimeController.Instance.TottalCountGameFrame - 1;
				int homeScore = 0;
				int opponentScore = 0;

				// The left side shows the local team, so when it played away the home and opponent
				// getters are swapped.
				if (Viewer.DataController.Instance.LocalTeamIsHome) {
					homeScore = Viewer.DataController.Instance.GetHomeScoreAtFrame(frame);
					opponentScore = Viewer.DataController.Instance.GetOpponentScoreAtFrame(frame);
				} else {
					homeScore = Viewer.DataController.Instance.GetOpponentScoreAtFrame(frame);
					opponentScore = Viewer.DataController.Instance.GetHomeScoreAtFrame(frame);
				}
				
				// -1 means no shootout took place, which later hides the bracketed penalty score.
				long playerScore = -1;
				long oppScore = -1;
				List<bool> penalty = null;
				
				if (Viewer.DataController.Instance.LocalTeamIsHome) {
					penalty = Viewer.DataController.Instance.GetHomePenaltyShootoutAtFrame(frame);
				} else {
					penalty = Viewer.DataController.Instance.GetOpponentPenaltyShootoutAtFrame(frame);
				}

				// A shootout is detected from the local team's kick list alone; each true entry is
				// a scored kick, so [true, false, true] counts 2.
				if (penalty != null) {
					playerScore = 0;
					oppScore = 0;

					foreach (var item in penalty) {
						if (item) {
							playerScore++;
						}
					}

					List<bool> penaltyOppnent = null;
					if (Viewer.DataController.Instance.LocalTeamIsHome) {
						penaltyOppnent = Viewer.DataController.Instance.GetOpponentPenaltyShootoutAtFrame(frame);
					} else {
						penaltyOppnent = Viewer.DataController.Instance.GetHomePenaltyShootoutAtFrame(frame);
					}

					// If the opponent's list is null its count stays 0 while the local count is
					// still shown.
					if (penaltyOppnent != null) {
						foreach (var item in penaltyOppnent) {
							if (item) {
								oppScore++;
							}
						}
					}
				}

				_scoreLbl.text = string.Format("{0}:{1}", homeScore , opponentScore);

				// When needGenerateAditionTimes is set, no rewards are shown and the
				// ball-possession summary takes their place.
				if (!Mobile11x11.MatchRecordController.Instance.needGenerateAditionTimes) {
					//--------Полученное вознаграждение--------
					int playerFriendlies = 0;
					int xpReward = 0;
					
					switch (dataController.MatchType) {
						case Mobile11x11.eMatchType.PVP_TOURNAMENT:
						case Mobile11x11.eMatchType.PVP_LEAGUE:
						case Mobile11x11.eMatchType.FAKE_PVP_LEAGUE:
						{
							// A technical win swaps the time text for its own alias and gives the
							// label extra height to fit it.
							if (Mobile11x11.Globals.Instance.State.CurrentMatch.State == Mobile11x11.eMatchState.TECHNICAL_WIN) {
								_timeNumberLbl.Alias = "end_game_technical_win";
								_timeNumberLbl.height = TechnicalWinLabelHeight;
							} else {
								_timeNumberLbl.Alias = "END_PLAY_GAME";
							}
							
							int tmpRating = 0;

							// The last argument is true only when the viewer is not playing a
							// match replay.
							Mobile11x11.AwardManager.Instance.AwardPlayerFriendlies(out tmpRating, out playerFriendlies, out xpReward, !MonoBehaviourSingleton<Viewer.ViewerController>.Instance.matchReplay);
							
							// The table opens only if some value is positive, and PvP matches hide
							// the manager-level row; rows are then hidden when their value is
							// exactly 0. Example: rating 5, money 0, xp 0 shows the table with
							// only the rating row, while rating -5 with the rest 0 shows no table
							// at all.
							if (tmpRating > 0 || xpReward > 0 || playerFriendlies > 0) {
								_rewardTable.gameObject.SetActive(true);
								_mgrLbl.parent.gameObject.SetActive(false);
								
								if (tmpRating != 0) {
									_ratingLbl.text = tmpRating.ToString();
								} else {
									_ratingLbl.parent.gameObject.SetActive(false);
								}
								
								if (playerFriendlies != 0) {
									_moneyLbl.text = playerFriendlies.ToString();
								} else {
									_moneyLbl.parent.gameObject.SetActive(false);
								}
								
								Debug.LogWarning(xpReward + " !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
								
								if (xpReward != 0) {
									_xpLbl.text = xpReward.ToString();
								} else {
									_xpLbl.parent.gameObject.SetActive(false);
								}
								
								// With rewards shown, the time label takes the Y of the home
								// squad-strength widget, and Reposition lays the table out again
								// after rows were hidden.
								_timeNumberLbl.transform.localPosition = new Vector3(0, _homeTop11.transform.localPosition.y);
								
								_rewardTable.Reposition();
							} else {
								// Without any positive reward the time label drops to MatchEndPos.
								_timeNumberLbl.transform.localPosition = new Vector3(0, MatchEndPos);					
							}
							break;
						}
						
						default:
						{
							// Non-PvP matches take rewards from the current match and show a
							// manager-level row in place of the rating row.
							if (Mobile11x11.Globals.Instance.State.CurrentMatch.State == Mobile11x11.eMatchState.TECHNICAL_WIN) {
								_timeNumberLbl.Alias = "end_game_technical_win";
								_timeNumberLbl.height = TechnicalWinLabelHeight;
							} else {
								_timeNumberLbl.Alias = "END_PLAY_GAME";
							}
							
							_rewardTable.gameObject.SetActive(true);
							_ratingLbl.parent.gameObject.SetActive(false);
							
							int managerLevel;
							
							Mobile11x11.Globals.Instance.State.CurrentMatch.GetReward(out playerFriendlies, out xpReward, out managerLevel);
							
							if (managerLevel != 0) {
								_mgrLbl.text = managerLevel.ToString();
							} else {
								_mgrLbl.parent.gameObject.SetActive(false);
							}
							
							if (playerFriendlies != 0) {
								_moneyLbl.text = playerFriendlies.ToString();
							} else {
								_moneyLbl.parent.gameObject.SetActive(false);
							}
							
							if (xpReward != 0) {
								_xpLbl.text = xpReward.ToString();
							} else {
								_xpLbl.parent.gameObject.SetActive(false);
							}
							
							// The table is hidden only when all three values are 0; unlike the PvP
							// check, a negative value still keeps it visible.
							if (xpReward == 0 && playerFriendlies == 0 && managerLevel == 0) {
								_timeNumberLbl.transform.localPosition = new Vector3(0, MatchEndPos);
								_rewardTable.gameObject.SetActive(false);
							} else {
								_timeNumberLbl.transform.localPosition = new Vector3(0, _homeTop11.transform.localPosition.y);
								_rewardTable.Reposition();
							}
							
							break;
						}
					}
				
					// playerScore stays -1 when no shootout was found, so the bracketed score like
					// "(4:3)" appears only after one.
					if (playerScore > -1) {
						_penaltyScoreLbl.text = string.Format("({0}:{1})", playerScore, oppScore);

						_scoreLbl.text = string.Format("{0}:{1}", homeScore, opponentScore);
					} else {
						_penaltyScoreLbl.gameObject.SetActive(false);
					}
				} else {
					// Possession view: the time label moves to TimeNumberPos and shares are
					// computed from the local team's side.
					_timeNumberLbl.transform.localPosition = new Vector3(0, TimeNumberPos);
					
					Library11x11.Statistics m = Viewer.DataController.Instance.MatchStatistic;
					
					int possP;
					int possO;
					
					if (Viewer.DataController.Instance.LocalTeamIsHome) {
						possP = m.BallPossession.Home;
						possO = m.BallPossession.Guest;
					} else {
						possP = m.BallPossession.Guest;
						possO = m.BallPossession.Home;
					}
					
					// Each share is rounded on its own, so 1 and 2 possession units give 33% and
					// 67%.
					_homeBallProcess.text = Mathf.RoundToInt(possP * 100f / (possP + possO)).ToString() + "%";
					_opponentBallProcess.text = Mathf.RoundToInt(possO * 100f / (possP + possO)).ToString() + "%";
					
					_ballProcessObj.SetActive(true);
					
					_penaltyScoreLbl.gameObject.SetActive(false);
				}
			} else { //START MATCH
				
				// Start of a live match: kickoff strength and stamina, "VS" in place of a score,
				// and fixed Y values for bars and strength widgets.
				_homeTop11Label.text = Mobile11x11.Globals.Instance.State.Team.StartMatchTop11.ToString();
				_opponentTop11Label.text = Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.StartMatchTop11.ToString();
				
				_homeStaminaBar.CurrentValue = Mobile11x11.Globals.Instance.State.Team.StartMatchStamina;
				_homeStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(Mobile11x11.Globals.Instance.State.Team.StartMatchStamina);
				_opponentStaminaBar.CurrentValue = Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.StartMatchStamina;
				_opponentStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent.StartMatchStamina);
				
				_scoreLbl.text = "VS";
				// "VS" is lifted to the shirts' height since no score is shown under them.
				_scoreLbl.transform.localPosition = new Vector3(_scoreLbl.transform.localPosition.x, _homeShirt.transform.localPosition.y);
				_homeStaminaBar.transform.localPosition = new Vector3(_homeStaminaBar.transform.localPosition.x, StaminaBarPos);
				_opponentStaminaBar.transform.localPosition = new Vector3(_opponentStaminaBar.transform.localPosition.x, StaminaBarPos);
				
				_homeTop11.transform.localPosition = new Vector3(_homeTop11.transform.localPosition.x, Top11Pos);
				_opponentTop11.transform.localPosition = new Vector3(_opponentTop11.transform.localPosition.x, Top11Pos);

				_timeNumberLbl.gameObject.SetActive(false);
				_penaltyScoreLbl.gameObject.SetActive(false);
			}
		} else { //REPLAY
			// Replay: both teams come from the replay controller, with the player's team filling
			// the home-side widgets.
			TeamForReplay playerTeam = MonoBehaviourSingleton<ReplayDataController>.Instance.GetPlayerTeam;
			TeamForReplay opponentTeam = MonoBehaviourSingleton<ReplayDataController>.Instance.GetOpponentTeam;
			
			_homeFlag.CountryID = playerTeam.CountryId;
			InitManagerLevel(_homeManagerLevel, playerTeam.ManagerLevel);
			// Names pass through GetNameWithPlayerCheck before being clamped.
			InitName(_homeName, _homeManagerLevelIcon, Utils.GetNameWithPlayerCheck(playerTeam.TeamName));
			
			_opponentFlag.CountryID = opponentTeam.CountryId;
			InitManagerLevel(_opponentManagerLevel, opponentTeam.ManagerLevel);
			InitName(_opponentName, _opponentManagerLevelIcon, Utils.GetNameWithPlayerCheck(opponentTeam.TeamName));
			
			
			// The final score is written for both replay types; StartReplay replaces it with "VS"
			// below.
			Scores scores = MonoBehaviourSingleton<ReplayDataController>.Instance.GetFinalScores();
			_scoreLbl.text = string.Format("{0}:{1}", scores.Home, scores.Guest);
			_homeShirt.KitInfo = MonoBehaviourSingleton<ReplayDataController>.Instance.GetPlayerTeam.KitInfo;
			_opponentShirt.KitInfo = MonoBehaviourSingleton<ReplayDataController>.Instance.GetOpponentTeam.KitInfo;
			
			if (type == MatchStatisticDialog.DialogType.Replay) {
				_homeTop11Label.text = playerTeam.MatchEndTop11.ToString();
				_opponentTop11Label.text = opponentTeam.MatchEndTop11.ToString();
				
				_homeStaminaBar.CurrentValue = playerTeam.MatchEndStamina;
				_homeStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(playerTeam.MatchEndStamina);
				_opponentStaminaBar.CurrentValue = opponentTeam.MatchEndStamina;
				_opponentStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(opponentTeam.MatchEndStamina);
				
				Scores penaltyScore = MonoBehaviourSingleton<ReplayDataController>.Instance.GetPenaltyScore();
				// The stored penalty score uses a Home value of -1 to mean no shootout.
				if (penaltyScore.Home > -1) {
					_penaltyScoreLbl.text = string.Format("({0}:{1})", penaltyScore.Home, penaltyScore.Guest);
				} else {
					_penaltyScoreLbl.gameObject.SetActive(false);
				}
				
				// The replay end view shows no rewards, so the time label sits at MatchEndPos.
				_timeNumberLbl.transform.localPosition = new Vector3(0, MatchEndPos);
			} else {
				_scoreLbl.text = "VS";
				_scoreLbl.transform.localPosition = new Vector3(_scoreLbl.transform.localPosition.x, _homeShirt.transform.localPosition.y);
				_homeTop11Label.text = playerTeam.MatchStartTop11.ToString();
				_opponentTop11Label.text = opponentTeam.MatchStartTop11.ToString();
				_homeStaminaBar.CurrentValue = playerTeam.MatchStartStamina;
				_homeStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(playerTeam.MatchStartStamina);
				_opponentStaminaBar.CurrentValue = opponentTeam.MatchStartStamina;
				_opponentStaminaBar.foregroundWidget.color = Utils.GetStaminaColor(opponentTeam.MatchStartStamina);
				
				_penaltyScoreLbl.gameObject.SetActive(false);
				_timeNumberLbl.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Clamps the name to NameMaxWidth with an ellipsis, then, if the manager level icon is
	/// inactive, moves the label right by half the icon's absolute right-anchor offset; the move is
	/// added to the current position, so repeated calls keep shifting it.
	/// </summary>
	static void InitName(Selravex.UI.SelravexUILabel teamNameLabel, Selravex.UI.SelravexUISprite managerLevelIcon, string teamName)
	{
		Utils.ClampTextWithEllipsis(teamNameLabel, teamName, NameMaxWidth);
		
		if (!managerLevelIcon.gameObject.activeSelf) {
			teamNameLabel.transform.localPosition += managerLevelIcon.rightAnchor.absolute * Vector3.right/2f;
		}
	}
	
	/// <summary>
	/// The level row's parent is shown only for PvP league and PvP tournament matches with a level
	/// above 0, FAKE_PVP_LEAGUE not included; the text is set even when the row is hidden. The
	/// match type comes from the replay record while the game is in replay view, otherwise from the
	/// current match.
	/// </summary>
	static void InitManagerLevel(Selravex.UI.SelravexUILabel label, int value)
	{
		Mobile11x11.eMatchType matchType;
		if (GameManager.Instance.CurrentState.state == eGameState.E_REPLAY_VIEW) {
			matchType = Mobile11x11.Globals.Instance.State.ReplayController.CurrentRecord.MatchType;
		} else {
			matchType = Mobile11x11.Globals.Instance.State.CurrentMatch.Type;
		}
		
		bool isPvp = matchType == Mobile11x11.eMatchType.PVP_LEAGUE || matchType == Mobile11x11.eMatchType.PVP_TOURNAMENT;
		label.parent.gameObject.SetActive(value > 0 && isPvp);
		label.text = value.ToString();
	}
	
	/// <summary>
	/// Shows the home bar's value rounded to a whole percent, so 72.6 becomes "73%".
	/// </summary>
	public void OnHomeStaminaChange()
	{
		_homeStaminaLabel.text = Mathf.RoundToInt((float)_homeStaminaBar.CurrentValue).ToString() + "%";
	}
	
	/// <summary>
	/// Same rounding as the home callback, for the opponent bar.
	/// </summary>
	public void OnOpponentStaminaChange()
	{
		_opponentStaminaLabel.text = Mathf.RoundToInt((float)_opponentStaminaBar.CurrentValue).ToString() + "%";
	}

	/// <summary>
	/// Opens the profile of the current live match's opponent, whichever data source filled the
	/// panel.
	/// </summary>
	public void OnOpponentClick()
	{
		PvPPlayerProfileDialog.ShowProfile(Mobile11x11.Globals.Instance.State.CurrentMatch.Opponent);
	}
}
