/*
 * Boots into the PvP league team builder and checks what the server receives and what the screens
 * show. The tests search for an opponent, change the line-up, roles and tactics, and start the
 * match. OpenBuilder and FindMatch open the builder and wait for an opponent. PressShirt moves a
 * player between field and bench by his shirt, and RunOutOfTime ends the time to line up. The
 * server's account holds the saved positions, the tactic, the last match and the rewards that the
 * asserts compare with the client.
 */
using System.Linq;
using Library11x11;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The team builder before a PvP league match, the match and its replay, against the server
    // stand-in that finds the opponent and plays the match.
    public class BuilderTests
    {
        private static BuilderContent OpenBuilder(GameServer server)
        {
            // Sets the PvP league state after boot and returns once a builder dialog exists whose
            // bot button container is of the PvP league type. It then takes that dialog's content.
            return TestGame.BootAndOpen<BuilderDialog>(server, () => GameManager.Instance.SetState(eGameState.E_PVP_LEAGUE),
                builder => builder.GetComponentInChildren<BuilderBotButtonCntr>().BuilderType == eGameState.E_PVP_LEAGUE).GetComponentInChildren<BuilderContent>();
        }

        private static BuilderContent FindMatch(GameServer server)
        {
            BuilderContent builder = OpenBuilder(server);
            TestGame.Click("_searchButton");
            // The search is done when the current match has an opponent; callers that press ready
            // rely on this.
            TestGame.RunUntil(() => Globals.Instance.State.CurrentMatch.Opponent != null);
            return builder;
        }

        /// <summary>Finds a match and takes the team's only keeper off the field.</summary>
        private static Player KeeperOff(GameServer server)
        {
            BuilderContent builder = FindMatch(server);
            // The first player in the team list is the keeper in this account, and pressing his
            // shirt takes him off the field.
            Player keeper = Globals.Instance.State.Team.TeamList[0];
            PressShirt(builder, keeper);
            return keeper;
        }

        /// <summary>The minute to line up is over.</summary>
        private static void RunOutOfTime()
        {
            // After the start time is set, one frame runs so the builder acts on it before the
            // caller waits.
            Globals.Instance.TimeInfo.SetPvPStartTime(0);
            EngineHost.Frame();
        }

        private static void PressShirt(BuilderContent builder, Player player)
        {
            // Includes inactive cells so bench players not in view can be found; First throws if
            // the player has no cell.
            UICamera.Click(builder.GetComponentsInChildren<PlayersGridCell>(true).First(c => c.Player == player).ShirtInteraction.gameObject);
            EngineHost.Frame();
        }

        [Fact]
        public void TheSearchFindsTheServersOpponentAndTheLineUpAndTacticsReadiedAreWhatTheServerKeeps()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                BuilderContent builder = FindMatch(server);
                Assert.Equal("Club 1", Globals.Instance.State.CurrentMatch.Opponent.UIName);

                // The eleventh player off, and a player from the bench on in his place.
                PlayerList team = Globals.Instance.State.Team.TeamList;
                // The eleventh player (index 10) goes off, and the bench player at index 12 takes
                // the freed position.
                Player off = team[10], on = team[12];
                Positions place = off.CurrentPositionOnField;
                PressShirt(builder, off);
                PressShirt(builder, on);
                Assert.Equal(place, on.CurrentPositionOnField);
                // From the normal general tactic to the next, attack.
                TestGame.Click("btnTactics");
                TestGame.Click("_generalTactic");

                TestGame.Click("_readyButton");
                // Ready sends the line-up. By the time the match view starts, the builder has
                // closed.
                TestGame.RunUntil(() => GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW);
                Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<BuilderDialog>());
                // Each player's field position, NONE included, must equal the saved_position of
                // the server's kicker with the same id.
                foreach (Player player in team)
                    Assert.Equal((int)player.CurrentPositionOnField, (int)server.Account.Profile.kickers.Find(k => k.id == player.PlayerId).saved_position);
                Assert.Equal((int)GeneralTactic.E_Attack, server.Account.Profile.club_info.strategy.general_tactic);
            }
        }
    
        [Fact]
        public void TheFieldTakesNoTwelfthNorInjuredPlayerAndOnTheRolesTabTwoShirtsSwapPlaces()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                BuilderContent builder = OpenBuilder(server);
                PlayerList team = Globals.Instance.State.Team.TeamList;
                // With eleven already on the field, the twelfth player (index 12) stays at NONE.
                PressShirt(builder, team[12]);
                Assert.Equal(Positions.NONE, team[12].CurrentPositionOnField);

                // Index 10 is taken off to free a place, yet index 15 is still refused because of
                // his light injury.
                PressShirt(builder, team[10]);
                PressShirt(builder, team[15]);
                Assert.Equal(selrizo.InjuryType.LIGHT, team[15].Injury);
                Assert.Equal(Positions.NONE, team[15].CurrentPositionOnField);

                Positions first = team[1].CurrentPositionOnField, second = team[2].CurrentPositionOnField;
                // On the roles tab, clicking two players by last name swaps their positions.
                TestGame.Click("btnRole");
                TestGame.Click(team[1].LastName);
                TestGame.Click(team[2].LastName);
                Assert.Equal(second, team[1].CurrentPositionOnField);
                Assert.Equal(first, team[2].CurrentPositionOnField);
            }
        }

        [Fact]
        public void ATeamWithoutAKeeperWhenTimeRunsOutIsArrangedAndPlays()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                // With the keeper off when time runs out, the team is arranged automatically. The
                // keeper returns in goal, the arrangement counts as valid, and the server's first
                // kicker is saved as goalkeeper.
                Player keeper = KeeperOff(server);
                Assert.Equal(Positions.NONE, keeper.CurrentPositionOnField);

                RunOutOfTime();
                TestGame.RunUntil(() => GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW);
                Assert.Equal(Positions.GOALKEEPER, keeper.CurrentPositionOnField);
                Assert.True(Utils.CheckTeamArrangementValidity(FieldInScheme.ValidPlayersCount));
                Assert.Equal((int)Positions.GOALKEEPER, (int)server.Account.Profile.kickers[0].saved_position);
            }
        }

        [Fact]
        public void ATeamThatCannotBeArrangedWhenTimeRunsOutLosesTechnically()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                // A heavy injury keeps the only keeper off, so no valid eleven can be formed. The
                // match is lost 0:3 with a tech issue dialog and no match view.
                KeeperOff(server).Injury = selrizo.InjuryType.HEAVY;

                RunOutOfTime();
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<TechIssueDialog>() != null);
                EngineHost.Frame();
                Assert.Contains("0:3", global::Player.Program.Tree());
                Assert.NotEqual(eGameState.E_MATCH_VIEW, GameManager.Instance.CurrentState.state);
            }
        }

        /// <summary>Plays the match found to its end.</summary>
        private static void PlayMatch(GameServer server)
        {
            // Waits for the statistics dialog, which appears when the match ends; a frame then
            // fills its labels.
            FindMatch(server);
            TestGame.Click("_readyButton");
            TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<MatchStatisticDialog>() != null);
            EngineHost.Frame();
        }

        [Fact]
        public void AfterTheMatchTheResultShowsItsScoreAndTheRewardTheAwardsGive()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                PlayMatch(server);
                int points, money, xp;
                // The expected points, money and XP come from the award manager rather than fixed
                // numbers, and the result screen's XP and rating labels are compared with them.
                AwardManager.Instance.AwardPlayerFriendlies(out points, out money, out xp, false);
                string screen = global::Player.Program.Tree();
                Assert.Contains("_scoreLbl \"2:2\"", screen);
                Assert.Contains("_xpLbl \"" + xp + "\"", screen);
                Assert.Contains("_ratingLbl \"" + points + "\"", screen);
                // The server keeps what the result screen gives.
                Assert.Equal(Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_XP), server.Account.Profile.club_info.xp);
                Assert.Equal(Globals.Instance.State.LeagueManager.CurrentPoints, server.Account.Profile.pvp_league.points);
            }
        }

        [Fact]
        public void TheTakersChosenAndAStrongerPlayerBroughtInAfterTheSearchAreWhatTheServerPlays()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                BuilderContent builder = OpenBuilder(server);
                PlayerList team = Globals.Instance.State.Team.TeamList;
                // The line-up changed before there is an opponent.
                PressShirt(builder, team[10]);
                PressShirt(builder, team[10]);
                TestGame.Click("btnRole");
                // The role cell opens ChoosePlayerDialog, and choosing the player closes it again.
                TestGame.Click("RolePlayerCell");
                TestGame.Click("Player No5  7");
                EngineHost.Frame();
                Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<ChoosePlayerDialog>());
                // The scheme tab is selected again before the search, and the later shirt presses
                // happen there.
                TestGame.Click("btnScheme");
                TestGame.Click("_searchButton");
                TestGame.RunUntil(() => Globals.Instance.State.CurrentMatch.Opponent != null);

                // Level 3 off, level 7 on: the eleven now outplays the rival's.
                PressShirt(builder, team[10]);
                PressShirt(builder, team[14]);
                TestGame.Click("_readyButton");
                // LastMatch is the match the server played. Its first side must have the chosen
                // penalty taker, id 5, and team[14] among its main kickers.
                TestGame.RunUntil(() => server.Account.LastMatch != null);
                Assert.Equal(new[] { 5 }, server.Account.LastMatch.first.roles.penalty_kicker_ids);
                Assert.Contains(server.Account.LastMatch.first.main_kickers, k => k.id == team[14].PlayerId);
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<MatchStatisticDialog>() != null);
                EngineHost.Frame();
                // The stronger eleven wins 2:0, where the unchanged team draws 2:2, and the whole
                // run raised no exception.
                Assert.Contains("_scoreLbl \"2:0\"", global::Player.Program.Tree());
                Assert.Empty(EngineHost.Exceptions);
            }
        }

        [Fact]
        public void AReplayChosenFromTheListPlaysItsGoalsAndEndsOnItsScore()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                PlayMatch(server);
                TestGame.Click("DialogButton(Clone)");
                // The match centre state is set after the result, and two frames let the replay
                // list build with the match against Club 1.
                GameManager.Instance.SetState(eGameState.E_MATCH_CENTRE);
                EngineHost.RunFrames(2);
                Assert.Contains("\"Club 1\"", global::Player.Program.Tree());

                // The first dialog button of the replays dialog plays its replay, and the wait
                // sees a goal message before the final statistics.
                UICamera.Click(SelravexUIRoot.Instance.GetModuleComponent<ReplaysDialog>().GetComponentInChildren<DialogButton>().Button.gameObject);
                TestGame.RunUntil(() => global::Player.Program.Tree().Contains("goal_message"));
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<MatchStatisticDialog>() != null);
                EngineHost.Frame();
                Assert.Equal(eGameState.E_REPLAY_VIEW, GameManager.Instance.CurrentState.state);
                // The replay runs in E_REPLAY_VIEW and ends on 2:2, the score of the match that
                // was played.
                Assert.Contains("_scoreLbl \"2:2\"", global::Player.Program.Tree());

                // Continue leads back to the main screen with the match centre open once.
                TestGame.Click("continue");
                TestGame.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == GameManager.MainScene && TopMenu.Instance != null);
                // Exactly one ReplaysDialog exists on return, so going back does not open the
                // match centre twice.
                Assert.Single(SelravexUIRoot.Instance.GetModulesComponent<ReplaysDialog>());
            }
        }
    }
}
