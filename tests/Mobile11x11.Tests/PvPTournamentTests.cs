using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The PvP tournaments' list and schedule, against the server stand-in that keeps them.
    public class PvPTournamentTests
    {
        private static PvPToursListDialog OpenList(GameServer server)
        {
            return TestGame.BootAndOpen<PvPToursListDialog>(server, () => Utils.GoToGameSection("PVP_TOURNAMENT"),
                list => list.GetComponentsInChildren<DialogButton>().Any(row => row.Label.text.Contains("pvp_tournament")));
        }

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
                EngineHost.RunFrames(2);

                PvPTournamentScheduleDialog schedule = SelravexUIRoot.Instance.GetModuleComponent<PvPTournamentScheduleDialog>();
                Assert.Equal(7, schedule.GetComponentsInChildren<TournamentPairItem>().Length);
                Assert.True(Globals.Instance.State.PvPTournamentManager.IsInTournament);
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
                manager.JoinTournament(1);
                TestGame.RunUntil(() => manager.IsInTournament);
                Utils.DestroyAllDialogs(true);
                EngineHost.Frame();

                GameManager.Instance.SetState(eGameState.E_PVP_TOURS_LIST, null, true);
                list = SelravexUIRoot.Instance.GetModuleComponent<PvPToursListDialog>();
                EngineHost.Frame();
                UICamera.Click(Row(list, "leave").Button.gameObject);
                TestGame.RunUntil(() => !manager.IsInTournament);

                // The cooldown comes with the next login.
                SFSllxll.Instance.Disconnect();
                SFSllxll.Instance.Connect();
                TestGame.RunUntil(() => manager.GetCooldownById(1) > 0);
                int penalty = Globals.Instance.Parms.PvPTournamentParams.LeavePenaltyTime;
                Assert.InRange(manager.GetCooldownById(1), penalty - 10, penalty + 1);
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
                Assert.Equal("Club 1", Globals.Instance.State.CurrentMatch.Opponent.UIName);
                Assert.Equal(eMatchType.PVP_TOURNAMENT, Globals.Instance.State.CurrentMatch.Type);
                TestGame.Click("_readyButton");
                TestGame.RunUntil(() => GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW);
            }
        }
    }
}
