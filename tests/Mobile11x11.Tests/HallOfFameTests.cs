/*
 * Logs into a started GameServer, opens the main screen, then clicks the hall-of-fame building and
 * its button. The checks read Player.Program.Tree, a text dump of the UI in which each label
 * appears as its name followed by its quoted text.
 */
using Server;
using Xunit;

namespace Mobile11x11.Tests
{
    // The hall of fame, opened from its building on the main screen.
    public class HallOfFameTests
    {
        [Fact]
        public void WonTournamentsFromTheServerShowAsCupsWithTheirCounts()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                TestGame.LogIn(server);
                TestGame.OpenMainScreen();

                TestGame.Click("Building_HALL_OF_FAME");
                TestGame.Click("Button_HallOfFame");

                Assert.NotNull(SelravexUIRoot.Instance.GetModuleComponent<HallOfFameDialog>());
                string screen = global::Player.Program.Tree();
                // The tournament was won twice.
                Assert.Contains("_countLabel \"2\"", screen);
                Assert.Contains("_cupNameLabel \"pvp_tournament_1\"", screen);
            }
        }
    }
}
