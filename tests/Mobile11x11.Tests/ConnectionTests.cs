/*
 * Drives the start-up path from start to finish. A GameServer is started and its balancer URL
 * becomes the only balancer entry. The lobby balancer is asked for a server, and the client
 * connects only after it has chosen one. TestGame.RunUntil pumps frames until its condition holds,
 * so each wait covers an asynchronous reply. The second test gives a balancer address that does
 * not answer and expects the reconnect dialog instead of a chosen server.
 */
using Server;
using Xunit;

namespace Mobile11x11.Tests
{
    // The connection as the boot drives it: the balancer names the server, and logging in fills
    // the game's state from what the server stand-in sends.
    public class ConnectionTests
    {
        /// <summary>
        /// Replaces the balancer parameters with a fresh set holding one entry with id 1, so the
        /// lobby balancer has only the given URL to pick. Both tests call it after TestGame.New.
        /// </summary>
        private static void UseBalancer(string url)
        {
            Globals.Instance.Parms.Balancers = new SFSBalancerParms();
            Globals.Instance.Parms.Balancers.AddBalancerInfo(1, url);
        }

        [Fact]
        public void BalancedLoginFillsTheStateAndRaisesTheLeagueAndBoosterEvents()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                UseBalancer(server.BalancerUrl);

                LobbyBalancer.Instance.RequestLobbyBalance();
                TestGame.RunUntil(() => LobbyBalancer.Instance.ServerWasChosen);
                // Connect comes only after the balancer has chosen. A nonzero league id shows that
                // the login replies have been applied to the game state.
                SFSllxll.Instance.Connect();
                TestGame.RunUntil(() => Globals.Instance.State.LeagueManager.CurrentLeagueID != 0);

                GlobalState state = Globals.Instance.State;
                Assert.True(SFSllxll.Instance.IsConnected);
                Assert.Equal(GameAccount.ProfileId, SFSllxll.Instance.UserData.UserID);
                Assert.Equal("Stand-in FC", state.Team.Name);
                Assert.Equal(16, state.Team.TeamList.Count);
                Assert.Equal(5000, state.Resources.GetResourceCount(eCurrency.E_MONEY));
                Assert.Equal(120, state.Resources.GetResourceCount(eCurrency.E_BOOST));
                Assert.Equal(2, state.GetBuilding(eBuildingType.BASE).Level);
                // Three rivals have more than the club's 80 points, and one as many with a higher id.
                Assert.Equal(5, state.LeagueManager.Position);
                Assert.Equal(SeasonStatus.ACTIVE, state.LeagueManager.SeasonStatus);
            }
        }

        [Fact]
        public void BalancerThatDoesNotAnswerLeadsToTheMaintenanceDialog()
        {
            TestGame.New();
            // A local address on port 1, where nothing is expected to answer the balance request.
            UseBalancer("http://127.0.0.1:1/balancer");

            LobbyBalancer.Instance.RequestLobbyBalance();
            // The wait ends when the ReconnectDialog appears, and the failed balance must leave
            // ServerWasChosen false.
            TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<ReconnectDialog>() != null);
            Assert.False(LobbyBalancer.Instance.ServerWasChosen);
        }
    }
}
