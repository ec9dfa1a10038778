using System.Linq;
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
                // Each purchase costs what the dialog shows, 10, 20 and 40 of the 120 boosters, and
                // its quest shows at once; then no more are offered.
                long boosters = 120;
                int[] prices = { 10, 20, 40 };
                for (int i = 0; i < prices.Length; i++)
                {
                    DialogButton buy = dialog.GetComponentsInChildren<DialogButton>().Last();
                    Assert.Equal("Buy a quest for " + prices[i] + " boosters", buy.Label.text);
                    UICamera.Click(buy.Button.gameObject);
                    boosters -= prices[i];
                    TestGame.RunUntil(() => Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST) == boosters);
                    UnityEngine.EngineHost.Frame();
                    Assert.Contains(dialog.GetComponentsInChildren<DialogButton>(), b => b.Label.text.StartsWith("quest_" + (47 + i)));
                }
                Assert.DoesNotContain(dialog.GetComponentsInChildren<DialogButton>(), b => b.Label.text.StartsWith("Buy"));
            }
        }
    }
}
