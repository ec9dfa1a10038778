/*
 * Keeps one match's opponent, regular and penalty scores, match state and league result. Play
 * first calls Update, which copies the final scores from the viewer into the global current match,
 * and then hands the result to the World Tour or championship according to the opponent's type.
 * GetReward turns the regular score into a win, draw or loss and asks AwardManager for the
 * matching rewards. OpponentTop11 caches the opponent's skill, and the Opponent setter decides
 * whether that cache survives a change. CleanUp shows the pending league dialog and then clears
 * the league result.
 */
using UnityEngine;

namespace Mobile11x11
{
    public class MatchKeeper
    {
        protected TeamInfo _opponent;
        /// <summary>
        /// _score0 and _score1 hold the player's and the opponent's regular score; _penaltyScore0
        /// and _penaltyScore1 are their shootout counterparts.
        /// </summary>
        protected TeamInfo _team1;
        protected int _score0;
        protected int _score1;
        protected int _penaltyScore0;
        protected int _penaltyScore1;
        protected bool _finished;
        protected eMatchState _state;
        protected bool _fake;
        protected eLeagueResult _leagueResult;

        public MatchKeeper()
        {
            _fake = false;
        }
        /// <summary>
        /// int.MinValue marks "not computed yet"; the getter fills it from Opponent.GetSkill on
        /// first read.
        /// </summary>
        private int _opponentTop11 = int.MinValue;
        public int OpponentTop11
        {
            get
            {
                // If GetSkill itself returns int.MinValue, the value stays at the sentinel and
                // GetSkill is called again on every read.
                if (_opponentTop11 <= int.MinValue)
                {
                    _opponentTop11 = Opponent.GetSkill();
                    Debug.Log("<color=red>GETING Opponent.GetSkill() TOP11 :</color>" + _opponentTop11);
                }
                else
                {
                    Debug.Log("<color=red>GETING SAVED TOP11 :</color>" + _opponentTop11);
                }
                return _opponentTop11;
            }
            
        }
        public TeamInfo Opponent
        {
            get
            {
                return _opponent;
            }
            set
            {
                // A cached value is kept only when a PvPTeamInfo replaces the opponent. Any other
                // or null value clears it, so it is worked out again for the new opponent.
                if(value == null || !(value is PvPTeamInfo))
                    ResetOpponentTop11();
                _opponent = value;
                // The guest kit is refreshed on every non-null assignment, even when the same
                // opponent is set again.
                if (_opponent != null) _opponent.UpdateGuestKit();
            }
        }
        public int ScorePlayer
        {
            get
            {
                return _score0;
            }
            set
            {
                _score0 = value;
            }
        }
        public int ScoreOpponent
        {
            get
            {
                return _score1;
            }
            set
            {
                _score1 = value;
            }
        }
        public int PenaltyScorePlayer
        {
            get
            {
                return _penaltyScore0;
            }
            set
            {
                _penaltyScore0 = value;
            }
        }
        public int PenaltyScoreOpponent
        {
            get
            {
                return _penaltyScore1;
            }
            set
            {
                _penaltyScore1 = value;
            }
        }
        /// <summary>
        /// The match type comes from the opponent. Before an opponent is set it is NONE, so Play
        /// records nothing and GetReward asks for NONE rewards.
        /// </summary>
        public eMatchType Type
        {
            get
            {
                if (_opponent != null)
                    return _opponent.Type;

                return eMatchType.NONE;
            }
        }

        public eMatchState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public eLeagueResult LeagueResult
        {
            get { return _leagueResult; }
            set { _leagueResult = value; }
        }

        /// <summary>
        /// True after both SetTechnicalVictory and InitTechnicalLose, since both set TECHNICAL_WIN.
        /// </summary>
        public bool TechicalIssue
		{
			get
			{
				return _state == eMatchState.TECHNICAL_WIN;
            }
        }

        /// <summary>
        /// Only state and score change; the opponent, and with it Type, stays as it was.
        /// </summary>
        public void SetTechnicalVictory()
        {
            State = eMatchState.TECHNICAL_WIN;
            ScorePlayer = 3;
            ScoreOpponent = 0;
        }

        /// <summary>
        /// Unlike the OpponentTop11 getter, this always recomputes from the current opponent. With
        /// no opponent it restores the sentinel, so the next getter read tries again.
        /// </summary>
        public void SetOpponentTop11()
        {
            if (Opponent != null)
            {
                _opponentTop11 = Opponent.GetSkill();
                Debug.Log("<color=red> OpponentTop11 Setted:" + _opponentTop11 + "</color>");
            }
            else
            {
                this._opponentTop11 = int.MinValue;
                Debug.Log("<color=red> OpponentTop11 Setted: Error Opponetn == null</color>");
            }
        }

        public void ResetOpponentTop11()
        {
            _opponentTop11 = int.MinValue;
        }

        /// <summary>
        /// A technical loss reuses the TECHNICAL_WIN state, so TechicalIssue is true and Update
        /// keeps the preset 0:3 score instead of reading the viewer.
        /// </summary>
        public void InitTechnicalLose(TempClassOpponent tco)
        {
            State = eMatchState.TECHNICAL_WIN;
            ScorePlayer = 0;
            ScoreOpponent = 3;
            // A minimal opponent is built from the temporary record: name, country, kit and match
            // type. It is assigned through Opponent, so the setter's kit refresh and cache rule
            // apply.
            TeamInfo ti = new TeamInfo();
            ti.Name = tco.Name;
            ti.CountryID = tco.CountryId;
            ti.Kit = new KitInfo();
            ti.Kit.Init(tco.TShirt);
            ti.Type = tco.MatchType;
            Opponent = ti;
        }

        /// <summary>
        /// Convenience overload for callers that do not need the third reward value, which is
        /// dropped.
        /// </summary>
        public void GetReward(out int money, out int xp)
		{
			int mxp;
			GetReward(out money, out xp, out mxp);
		}

		public void GetReward(out int money, out int xp, out int mxp)
		{
            eMatchResultType matchResult;
			// The outcome comes from the regular score only; penalty scores do not change it.
			if (ScorePlayer > ScoreOpponent)
            {
                matchResult = eMatchResultType.E_VICTORY;
                Debug.Log("E_VICTORY");
            }
			else if (ScorePlayer == ScoreOpponent)
            {
                matchResult = eMatchResultType.E_DRAW;
                Debug.Log("E_DRAW");
            }
			else
			{
                matchResult = eMatchResultType.E_LOSE;
                Debug.Log("E_LOSE");
			}

			// The out values are zeroed first, so they hold 0 for anything the award call leaves
			// unchanged.
			money = 0;
			xp = 0;
			mxp = 0;

            AwardManager.Instance.GetCurrentResourceAward(Type, matchResult, out money, out xp, out mxp);
		}

		public void Play()
		{            
            // Update must run first so the scores passed on below are the final ones from the
            // viewer.
            Update();

            // Results are recorded only when no extra time is to be generated, or in a debug
            // friendly or championship match. PvP league results are not recorded here.
            if ((DebugUI.IsDebugMatch && (Type == eMatchType.FRIENDLY || Type == eMatchType.CHAMPIONSHIP)) || 
                !Singleton<MatchRecordController>.Instance.needGenerateAditionTimes)
            {
                switch (Type)
                {
                    case eMatchType.WORLD_TOUR:
                        // World Tour receives the penalty scores as well, which can be -1 when
                        // there was no shootout. The time of the last World Tour match is also
                        // stored.
                        Globals.Instance.State.WorldTour.LastTournament.Play(ScorePlayer, ScoreOpponent, PenaltyScorePlayer, PenaltyScoreOpponent);
                        Settings.Instance.WTLastMatchTime = Selravex.Utils.GlobalTimer.Instance.Now;
                        break;

                    case eMatchType.PVP_LEAGUE:
                        break;

                    case eMatchType.CHAMPIONSHIP:
                        // The championship is given only the regular scores and the opponent's
                        // name, so a shootout does not reach it.
                        Globals.Instance.State.Championship.CurrentDivision.Play(ScorePlayer, ScoreOpponent, Opponent.Name);
                        break;
                }
            }
        }

        private void Update()
        {
            // Reads the global current match, not this instance, so the scores are written to
            // whichever match is current.
            var type = Globals.Instance.State.CurrentMatch.Opponent.Type;
            // Outside PvP, when the viewer is turned off its data is not read and earlier scores
            // stay as they are.
            if (type != eMatchType.PVP_LEAGUE && type != eMatchType.PVP_TOURNAMENT && DebugUI.DontShowViewer)
            {
                return;
            }

            int score1, score2;

            // -1 means there was no shootout; it is also stored for technical results.
            int penaltyScore1 = -1;
            int penaltyScore2 = -1;

            // A technical result keeps the scores set by SetTechnicalVictory or InitTechnicalLose,
            // and its penalty scores stay at -1.
            if (Globals.Instance.State.CurrentMatch.TechicalIssue)
            {
                score1 = Globals.Instance.State.CurrentMatch.ScorePlayer;
                score2 = Globals.Instance.State.CurrentMatch.ScoreOpponent;
            }
            else
            {
                // Viewer scores are home/guest, so they are swapped to make the local team always
                // ScorePlayer.
                if (Viewer.DataController.Instance.LocalTeamIsHome)
                {
                    score1 = Viewer.DataController.Instance.GetTotalHomeScore();
                    penaltyScore1 = Viewer.DataController.Instance.GetPenaltyHomeScore();
                    score2 = Viewer.DataController.Instance.GetTotalGuestScore();
                    penaltyScore2 = Viewer.DataController.Instance.GetPenaltyGuestScore();
                }
                else
                {
                    score2 = Viewer.DataController.Instance.GetTotalHomeScore();
                    penaltyScore2 = Viewer.DataController.Instance.GetPenaltyHomeScore();
                    score1 = Viewer.DataController.Instance.GetTotalGuestScore();
                    penaltyScore1 = Viewer.DataController.Instance.GetPenaltyGuestScore();
                }

                Globals.Instance.State.CurrentMatch.ScorePlayer = score1;
                Globals.Instance.State.CurrentMatch.ScoreOpponent = score2;
            }

            // Penalty scores are written in every case that reaches this point, so a technical
            // result overwrites any earlier shootout score with -1.
            Globals.Instance.State.CurrentMatch.PenaltyScorePlayer = penaltyScore1;
            Globals.Instance.State.CurrentMatch.PenaltyScoreOpponent = penaltyScore2;
        }

        public void CleanUp()
        {
            // Does nothing while no league result is pending, so calling it repeatedly is
            // harmless.
            if (_leagueResult != eLeagueResult.E_LEAGUE_NONE)
            {
                string upFormat = Localization.Get("league_up").String;
                string downFormat = Localization.Get("league_down").String;

                switch (_leagueResult)
                {
                    case eLeagueResult.E_LEAGUE_DOWN:
                        // The format is filled with the league that is current when CleanUp runs,
                        // not with the league at the time the result was set.
                        string leageDown = string.Format(downFormat, Globals.Instance.State.LeagueManager.CurrentLeague);
                        Utils.ShowMessageDialog("league_changed", leageDown, true, false, true, "ok");
                        break;
                    case eLeagueResult.E_LEAGUE_UP:
                        string leageUp = string.Format(upFormat, Globals.Instance.State.LeagueManager.CurrentLeague);
                        Utils.ShowMessageDialog("league_changed", leageUp, true, false, true, "ok");
                        break;
                    case eLeagueResult.E_LEAGUE_STAY:
                        // The stay case passes the "league_stay" key directly instead of a
                        // formatted text, and its fourth flag differs from the up and down cases.
                        Utils.ShowMessageDialog("league_changed", "league_stay", true, true, true, "ok");
                        break;
                }

                // Reset so the league dialog appears only once for each result.
                _leagueResult = eLeagueResult.E_LEAGUE_NONE;
            }
        }
    }
}
