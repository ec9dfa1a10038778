/*
 * Tests the league dialogs against a GameServer whose league has eight members. OpenLeague boots
 * the game, clicks LeagueButton and waits until all eight rows exist, so every test starts from a
 * filled table. The server pushes season ends while holding a lock on its Account. The tests wait
 * for ON_UPDATE and then open the league again, which is when the finish, promotion and heal
 * dialogs appear.
 */
using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The league screens, opened from the top menu, against the server stand-in.
    public class LeagueTests
    {
        /// <summary>Boots to the main screen and opens the league from the top menu, its eight members shown.</summary>
        private static LeagueDialog OpenLeague(GameServer server)
        {
            // BootAndOpen gets the server, the action that opens the dialog and a readiness check.
            // Waiting for eight rows keeps callers from reading a half-built list.
            return TestGame.BootAndOpen<LeagueDialog>(server, () => TestGame.Click("LeagueButton"), league => league.GetComponentsInChildren<MyLeagueUserCell>().Length == 8);
        }

        [Fact]
        public void LeagueButtonShowsTheServersMembersWithThePlayersRowMarkedAndASeasonEndBringsItsReward()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                LeagueDialog league = OpenLeague(server);
                MyLeagueUserCell[] rows = league.GetComponentsInChildren<MyLeagueUserCell>();
                // The first row is Club 7, not the player, so its colour serves as the plain one.
                Color plain = rows[0].GetComponent<UISprite>().color;
                // Ranked fifth on 80 points: only that row is coloured.
                Assert.Single(rows, r => r.GetComponent<UISprite>().color != plain);
                Assert.NotEqual(plain, rows[4].GetComponent<UISprite>().color);
                Assert.Contains("Club 7", global::Player.Program.Tree());

                // The lock is held while EndSeason changes the account and the result is pushed,
                // so no other holder of that lock sees the account half-changed.
                lock (server.Account)
                    server.Push(server.Account.EndSeason());
                TestGame.RunUntil(() => Globals.Instance.State.LeagueManager.SeasonStatus == SeasonStatus.ON_UPDATE);
                // The open dialog is destroyed at once and the league is opened again; the finish
                // dialog comes with that reopening. Starting from 120 boosters, three rivals at
                // ten each give 150.
                league.DestroyDialogNow(true);
                TestGame.Click("LeagueButton");
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<LeagueFinishDialog>() != null);

                // Ten boosters for each of the three rivals ranked below.
                Assert.Equal(150, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST));
                Assert.Equal(SeasonStatus.ACTIVE, Globals.Instance.State.LeagueManager.SeasonStatus);
            }
        }

        private static T Dialog<T>() where T : BaseDialog
        {
            return SelravexUIRoot.Instance.GetModuleComponent<T>();
        }

        [Fact]
        public void ASeasonEndedInAPromotionPlaceShowsItsRewardThenThePromotionThenOneHealOfferAndTheNewSeason()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                // 120 points reach the second league's third division.
                server.Account.Profile.pvp_league.points = 120;
                // Both the profile's points and the first member's points become 120, and this
                // happens before Start so the client receives them at login.
                server.Account.League.members[0].league_points = 120;
                server.Start();
                TestGame.Boot();
                lock (server.Account)
                    server.Push(server.Account.EndSeason());
                TestGame.RunUntil(() => Globals.Instance.State.LeagueManager.SeasonStatus == SeasonStatus.ON_UPDATE);

                TestGame.Click("LeagueButton");
                TestGame.RunUntil(() => Dialog<LeagueFinishDialog>() != null);
                // One more frame lets the take-reward button appear before the tree is searched
                // for it.
                EngineHost.Frame();
                Assert.Contains("league_new_record_take_reward", global::Player.Program.Tree());
                TestGame.Click("league_new_record_take_reward");
                // The league is closed after the reward so that the promotion shows when it is
                // opened next.
                Dialog<LeagueDialog>().DestroyDialog();
                EngineHost.Frame();

                // The promotion shows with the league opened again, then the injured player's heal offer.
                TestGame.Click("LeagueButton");
                TestGame.RunUntil(() => Dialog<LeagueUpDialog>() != null);
                // The heal offer waits until the promotion dialog is gone and appears only after
                // LeagueUpDialog is destroyed.
                Assert.Null(Dialog<HealPlayerDialog>());
                Dialog<LeagueUpDialog>().DestroyDialog();
                TestGame.RunUntil(() => Dialog<HealPlayerDialog>() != null);
                Dialog<HealPlayerDialog>().DestroyDialog();
                Dialog<LeagueDialog>().DestroyDialog();
                EngineHost.Frame();

                TestGame.Click("LeagueButton");
                // After the promotion, the league lists the second league's members with the
                // player first, and no second heal offer appears.
                TestGame.RunUntil(() => Dialog<LeagueDialog>().GetComponentsInChildren<MyLeagueUserCell>().Length == 8);
                Assert.Contains("Club 2.7", global::Player.Program.Tree());
                Assert.Equal(2, Globals.Instance.State.LeagueManager.CurrentLeague);
                Assert.Equal(1, Globals.Instance.State.LeagueManager.Position);
                Assert.Null(Dialog<HealPlayerDialog>());
                // Any exception the engine host caught during the whole flow fails the test.
                Assert.Empty(EngineHost.Exceptions);
            }
        }

        [Fact]
        public void TappingALeagueMemberOpensHisProfileWithTheNameAndSquadTheServerSent()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                LeagueDialog league = OpenLeague(server);

                // The first row, Club 7 on 140 points, tapped twice before his profile came and
                // once more while his squad was loading.
                GameObject club7 = league.GetComponentsInChildren<MyLeagueUserCell>()[0].gameObject;
                UICamera.Click(club7);
                UICamera.Click(club7);
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<PvPPlayerProfileDialog>().GetComponentInChildren<PlayersGridCell>(true) != null);
                // This click comes while the squad is still loading. The wait for all 16 cells
                // checks that the repeated clicks did not break the load.
                UICamera.Click(club7);
                PvPPlayerProfileDialog profile = SelravexUIRoot.Instance.GetModuleComponent<PvPPlayerProfileDialog>();
                PvPUserTeamListContent squad = profile.GetComponentInChildren<PvPUserTeamListContent>(true);
                TestGame.RunUntil(() => squad.playerGrid.Cells != null && squad.playerGrid.Cells.Count == 16);
                Assert.Equal("Club 7", profile.GetComponentInChildren<PvPPlayerProfileContent>(true).teamNameValue.text);

                // His squad is read-only: a card tapped opens nothing that trains or sells.
                TestGame.Click("pvp_profile_tab_players");
                TestGame.Click("000");
                // A second of engine time gives any dialog the tap might open the chance to appear
                // before the check that none did.
                EngineHost.RunSeconds(1);
                Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<PlayerProfileDialog>());
                Assert.Empty(EngineHost.Exceptions);
            }
        }

        [Fact]
        public void LeagueInfoShowsTheParametersLeaguesWithThePlayersOwnLit()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                OpenLeague(server);
                // The info icon opens the ladder of leagues from the parameters. The dump must
                // name league_3, show the glow on the player's cup and list 100 as a cup count.
                TestGame.Click("leagueInfoIcon");
                string ladder = global::Player.Program.Tree();
                Assert.Contains("stageName \"league_3\"", ladder);
                Assert.Contains("cup [cupGlow-1]", ladder);
                Assert.Contains("countCups \"100\"", ladder);
                Assert.Empty(EngineHost.Exceptions);
            }
        }
    }
}
