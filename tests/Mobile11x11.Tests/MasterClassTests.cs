using Server;
using Xunit;

namespace Mobile11x11.Tests
{
    // The master class, opened from the training field on the main screen.
    public class MasterClassTests
    {
        [Fact]
        public void EachTrainingCostsTheBasePriceOfThePlayersTalentTimesItsCoefficient()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                TestGame.LogIn(server);
                TestGame.OpenMainScreen();

                TestGame.Click("Building_TRAINING_FIELD");
                TestGame.Click("Button_MasterClass");

                string screen = global::Player.Program.Tree();
                // Talent 3 and no perks: a base price of 400, times 1 * 1.5^2 for a perk and 3 for
                // the talent.
                Assert.Contains("Player No3: master_class_position_training  400\"", screen);
                Assert.Contains("Player No3: master_class_perk_training  900\"", screen);
                Assert.Contains("Player No3: master_class_talent_training  1200\"", screen);
            }
        }
    }
}
