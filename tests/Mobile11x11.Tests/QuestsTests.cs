using Server;
using Xunit;

namespace Mobile11x11.Tests
{
    // The quests dialog, opened from the top menu's button, with the quests of the login.
    public class QuestsTests
    {
        [Fact]
        public void QuestsOfTheLoginShowWithTheirProgressAndPaidOnesOnlyWhenTheirDependencyIsMet()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                TestGame.LogIn(server);
                TestGame.OpenMainScreen();

                Globals.Instance.State.ManagerLevel = 2;
                TestGame.Click("QuestsButton");
                QuestsDialog dialog = SelravexUIRoot.Instance.GetModuleComponent<QuestsDialog>();
                string[] rows = System.Array.ConvertAll(dialog.GetComponentsInChildren<DialogButton>(), b => b.Label.text);
                // The daily tactics quest, then the achievement; no paid quest below manager level 3.
                Assert.Equal(new[] { "quest_37_title  1/3  5 0", "quest_13_title  0/1  0 500" }, rows);

                dialog.DestroyDialogNow(true);
                Globals.Instance.State.ManagerLevel = 3;
                TestGame.Click("QuestsButton");
                dialog = SelravexUIRoot.Instance.GetModuleComponent<QuestsDialog>();
                DialogButton buy = dialog.GetComponentsInChildren<DialogButton>()[2];
                Assert.Equal("quests_buy_paid", buy.Label.text);

                // The server takes the day's first price, 20 of the 120 boosters, and adds the quest.
                UICamera.Click(buy.Button.gameObject);
                TestGame.RunUntil(() => Globals.Instance.State.Quests.ActiveDailyQuests.Count == 2);
                Assert.Equal(47, Globals.Instance.State.Quests.ActiveDailyQuests[1].Id);
                TestGame.RunUntil(() => Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST) == 100);
            }
        }
    }
}
