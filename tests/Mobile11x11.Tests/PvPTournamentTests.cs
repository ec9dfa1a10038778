/*
 * Plays PvP tournaments end to end against GameServer: opening the list, joining, leaving with its
 * cooldown, and being taken into the builder before a match. It also covers the outcomes of a won
 * quarter, a won final and an early loss. OpenList boots the game and returns only once tournament
 * rows show; PlayFirstMatch builds on it to join tournament 1 and play until the quarter round is
 * finished. Server account fields such as NextRoundDelayMs, league points and league members are
 * set before booting, because the later assertions depend on them for pacing and penalty outcomes.
 */
using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The PvP tournaments' list and schedule, against the server stand-in that keeps them.
    public class PvPTournamentTests
    {
        /// <summary>
        /// Boots against the server and navigates to the PVP_TOURNAMENT section. Returns the list
        /// only once some row label contains "pvp_tournament", so callers can look rows up straight
        /// away.
        /// </summary>
        private static PvPToursListDialog OpenList(GameServer server)
        {
            return TestGame.BootAndOpen<PvPToursListDialog>(server, () => Utils.GoToGameSection("PVP_TOURNAMENT"),
                list => list.GetComponentsInChildren<DialogButton>().Any(row => row.Label.text.Contains("pvp_tournament")));
        }

        /// <summary>
        /// Returns the first row whose label contains the text, or null. Matching is by substring,
        /// so "pvp_tournament_1" would also match a label such as "pvp_tournament_10".
        /// </summary>
        private static DialogButton Row(PvPToursListDialog list, string text)
        {
            return list.GetComponentsInChildren<DialogButton>().FirstOrDefault(row => row.Label.text.Contains(text));
        }

        [Fact]
        public void JoiningATournamentStartsItsScheduleWithThePlayersPairAndOneAboveHisLevelIsNotOffered()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                PvPToursListDialog list = OpenList(server);
                Assert.Null(Row(list, "pvp_tournament_2"));
                UICamera.Click(Row(list, "pvp_tournament_1").Button.gameObject);
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<PvPTournamentScheduleDialog>() != null);
                // Two more frames pass before the pair items are counted.
                EngineHost.RunFrames(2);

                PvPTournamentScheduleDialog schedule = SelravexUIRoot.Instance.GetModuleComponent<PvPTournamentScheduleDialog>();
                // Seven pair items stand for the whole bracket: four quarters, two semis and one
                // final.
                Assert.Equal(7, schedule.GetComponentsInChildren<TournamentPairItem>().Length);
                Assert.True(Globals.Instance.State.PvPTournamentManager.IsInTournament);
                // The player's club name must appear in the UI tree; the final test finds the same
                // name in the won final's pair.
                Assert.Contains("Stand-in FC", global::Player.Program.Tree());
            }
        }

        [Fact]
        public void LeavingATournamentCoolsItDownForTheLeavePenaltyOfTheParameters()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                PvPToursListDialog list = OpenList(server);
                PVPTournamentManager manager = Globals.Instance.State.PvPTournamentManager;
                // Joins tournament 1 through the manager instead of clicking its row.
                manager.JoinTournament(1);
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<PvPTournamentScheduleDialog>() != null);
                // All dialogs are destroyed and the list state is entered again, so the list is
                // rebuilt while the player is in the tournament and can offer the leave row.
                Utils.DestroyAllDialogs(true);
                EngineHost.Frame();

                GameManager.Instance.SetState(eGameState.E_PVP_TOURS_LIST, null, true);
                // Fetched again because the earlier reference belonged to the destroyed dialog.
                list = SelravexUIRoot.Instance.GetModuleComponent<PvPToursListDialog>();
                EngineHost.Frame();
                UICamera.Click(Row(list, "leave").Button.gameObject);
                TestGame.RunUntil(() => !manager.IsInTournament);

                // The cooldown shows at once.
                EngineHost.Frame();
                int penalty = Globals.Instance.Parms.PvPTournamentParams.LeavePenaltyTime;
                // Accepts up to 10 seconds below and 1 above LeavePenaltyTime, allowing for time
                // that passed since the leave; for example, a penalty of 600 accepts 590 to 601.
                Assert.InRange(manager.GetCooldownById(1), penalty - 10, penalty + 1);
                Assert.False(Row(list, "pvp_tournament_1").ButtonEnabled);

                // The match countdown's next tick ends the countdown quietly.
                EngineHost.RunSeconds(1.1f);
                // The test passes only if that tick raised no exception anywhere in the engine.
                Assert.Empty(EngineHost.Exceptions);
            }
        }

        [Fact]
        public void BeforeHisMatchThePlayerIsTakenIntoTheBuilderAgainstHisPairAndReadyStartsIt()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                PvPToursListDialog list = OpenList(server);
                UICamera.Click(Row(list, "pvp_tournament_1").Button.gameObject);
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<BuilderDialog>() != null);
                EngineHost.RunFrames(2);

                Assert.Equal(eGameState.E_PVP_TOURNMENT, GameManager.Instance.CurrentState.state);
                // Club 1 is the quarter opponent the player is sent to play against.
                Assert.Equal("Club 1", Globals.Instance.State.CurrentMatch.Opponent.UIName);
                Assert.Equal(eMatchType.PVP_TOURNAMENT, Globals.Instance.State.CurrentMatch.Type);
                TestGame.Click("_readyButton");
                TestGame.RunUntil(() => GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW);
            }
        }

        /// <summary>Joins the first tournament and plays the first match as the builder forced on him.</summary>
        private static PVPTournamentManager PlayFirstMatch(GameServer server)
        {
            PvPToursListDialog list = OpenList(server);
            UICamera.Click(Row(list, "pvp_tournament_1").Button.gameObject);
            TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<BuilderDialog>() != null);
            EngineHost.RunFrames(2);
            TestGame.Click("_readyButton");
            PVPTournamentManager manager = Globals.Instance.State.PvPTournamentManager;
            // Four finished matches means the whole quarter round is over, not just the player's
            // own match.
            TestGame.RunUntil(() => manager.TournamentData.Schedule.Matches.Count(m => m.state == selrizo.MatchState.FINISHED) >= 4);
            return manager;
        }

        [Fact]
        public void TheQuarterWonOnPenaltiesIsScoredAndTheNextRoundsMatchIsForcedOnThePlayer()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                // A zero delay lets the next round start without waiting.
                server.Account.NextRoundDelayMs = 0;
                PVPTournamentManager manager = PlayFirstMatch(server);
                // Equal elevens draw 2:2; the player's 80 league points win the penalties against Club 1's 20.
                selrizo.PvPTournamentMatch quarter = manager.TournamentData.Schedule.Matches.First(m => m.stage == selrizo.Stage.QUARTER && m.team1.profile_id == GameAccount.ProfileId);
                // Order is team1 score, team1 penalties, team2 score, team2 penalties: 2:2 after
                // play, and 5:4 to the player on penalties.
                Assert.Equal(new[] { 2, 5, 2, 4 }, new[] { quarter.team1.score, quarter.team1.penalty, quarter.team2.score, quarter.team2.penalty });
                // Winning the quarter moves the player's stage on to SEMI.
                Assert.Equal(selrizo.Stage.SEMI, manager.TournamentData.UserCurrentState.userStage);

                // The semi opponent, Club 3, is set first, and then the builder opens for that
                // match without any click.
                TestGame.RunUntil(() => Globals.Instance.State.CurrentMatch.Opponent != null && Globals.Instance.State.CurrentMatch.Opponent.UIName == "Club 3");
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<BuilderDialog>() != null);
            }
        }

        [Fact]
        public void AWonFinalShowsItsScoreOnContinueCountsOnceAndCoolsDown()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Account.NextRoundDelayMs = 0;
                // The player's league points win each draw on penalties.
                server.Account.Profile.pvp_league.points = 1000;
                server.Account.League.members[0].league_points = 1000;
                PVPTournamentManager manager = PlayFirstMatch(server);
                // Each pass waits for both the expected stage and a builder, so a builder left
                // over from the previous round is not taken for the next one; then it presses
                // ready.
                foreach (selrizo.Stage stage in new[] { selrizo.Stage.SEMI, selrizo.Stage.FINAL })
                {
                    TestGame.RunUntil(() => manager.TournamentData.UserCurrentState.userStage == stage && SelravexUIRoot.Instance.GetModuleComponent<BuilderDialog>() != null);
                    EngineHost.RunFrames(2);
                    TestGame.Click("_readyButton");
                }
                // After the final the player is out of the tournament and the match statistics
                // open; continue leads back to the schedule.
                TestGame.RunUntil(() => !manager.IsInTournament && SelravexUIRoot.Instance.GetModuleComponent<MatchStatisticDialog>() != null);
                TestGame.Click("continue");
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<PvPTournamentScheduleDialog>() != null);
                // Time for a schedule the server might still send.
                System.Threading.Thread.Sleep(300);
                EngineHost.RunFrames(2);

                // The final is the last pair item; its labels must show the winner's club and
                // 2(5), meaning two goals and five penalties.
                TournamentPairItem final = SelravexUIRoot.Instance.GetModuleComponent<PvPTournamentScheduleDialog>().GetComponentsInChildren<TournamentPairItem>().Last();
                string[] texts = final.GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray();
                Assert.Contains("Stand-in FC", texts);
                Assert.Contains("2(5)", texts);
                Assert.Empty(EngineHost.Exceptions);
                // WinCount reads 3 here, while the losing test leaves the server's count for
                // tournament 1 at 2, so the won final is counted exactly once.
                Assert.Equal(3, Globals.Instance.Parms.PvPTournamentParams.GetItemByID(1).WinCount);
                Assert.True(manager.GetCooldownById(1) > 0);
                // An id that matches no tournament, such as -1, yields a cooldown of 0.
                Assert.Equal(0, manager.GetCooldownById(-1));
            }
        }

        [Fact]
        public void OutInTheQuarterTheTournamentIsPlayedToItsEndAndCoolsDownWithNoPrize()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                // Giving league member 1 200 points, above the player's 80, makes the quarter's
                // shootout go against the player.
                server.Account.League.members[1].league_points = 200;
                PVPTournamentManager manager = PlayFirstMatch(server);
                // Waits for the whole tournament to finish, not only for the player's exit.
                TestGame.RunUntil(() => manager.TournamentData.IsFinished && !manager.IsInTournament);
                Assert.True(manager.TournamentData.UserFinishedState.isUserLose);
                // The boost count must still read 120 once the tournament ends, which the test
                // takes as no prize paid.
                Assert.Equal(120, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST));
                Assert.True(manager.GetCooldownById(1) > 0);
                // The server's win count for tournament 1 stays at 2, so the loss added no win.
                Assert.Equal(2, server.Account.Profile.pvp_tournaments.won_tournaments.Single(w => w.id == 1).cnt);
            }
        }
    }
}
