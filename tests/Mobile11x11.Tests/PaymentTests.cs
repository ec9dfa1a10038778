/*
 * Buys packs from the shop that BoosterPlusButton opens. Each purchase that must succeed is
 * preceded by AppStore.PayNextPurchaseForTest, and a Buy without it fails. The GameServer credits
 * a paid purchase, and the tests wait for the resulting booster count. LastMessage reads the
 * newest message dialog's alias, which is how each purchase's outcome is checked.
 */
using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The shop from the top menu: packs bought through the store stand-in, which answers unpaid
    // unless the test pays, and credited by the server stand-in.
    public class PaymentTests
    {
        private static PaymentsDialog OpenShop(GameServer server)
        {
            server.Start();
            TestGame.Boot();
            TestGame.Click("BoosterPlusButton");
            // Two frames let the shop build its pack items before they are searched.
            EngineHost.RunFrames(2);
            return SelravexUIRoot.Instance.GetModuleComponent<PaymentsDialog>();
        }

        private static PaymentItem Pack(PaymentsDialog shop, int id)
        {
            // Null when no item shows the pack id; the subscription test relies on that to show
            // that pack 3 is gone.
            return shop.GetComponentsInChildren<PaymentItem>().FirstOrDefault(item => item.PackInfo != null && item.PackInfo.ID == id);
        }

        private static void Buy(PaymentItem item)
        {
            UICamera.Click(item._buyButton.Button.gameObject);
            EngineHost.RunFrames(2);
        }

        private static string LastMessage()
        {
            // Last takes the most recently added MessageDialog when several are open.
            return SelravexUIRoot.Instance.GetModulesComponent<MessageDialog>().Last().Label.Alias;
        }

        [Fact]
        public void AnUnpaidPurchaseFailsAndAPaidOneBringsTheServersBoosters()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                PaymentsDialog shop = OpenShop(server);
                Buy(Pack(shop, 1));
                Assert.Equal("purchase_error", LastMessage());
                // The failed purchase leaves the boosters at 120 and the preloader hidden.
                Assert.Equal(120, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST));
                Assert.False(Preloader.Instance.gameObject.activeSelf);

                AppStore.PayNextPurchaseForTest();
                Buy(Pack(shop, 1));
                // The paid pack adds 50 boosters, 120 to 170. The credit comes through the server,
                // so the test waits for it and then for the completion message.
                TestGame.RunUntil(() => Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST) == 170);
                TestGame.RunUntil(() => LastMessage() == "purchase_complete");
                Assert.False(Preloader.Instance.gameObject.activeSelf);
            }
        }

        [Fact]
        public void TheBonusesButtonShowsTheVipLevels()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                OpenShop(server);
                global::Player.Program.Run("click _bonusesButtonCreator");
                EngineHost.Frame();
                Assert.Equal(3, SelravexUIRoot.Instance.GetModuleComponent<VipInfoDialog>().GetComponentsInChildren<DialogButton>().Length);
            }
        }

        [Fact]
        public void ABoughtSubscriptionIsNotOfferedAgain()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                PaymentsDialog shop = OpenShop(server);
                AppStore.PayNextPurchaseForTest();
                Buy(Pack(shop, 3));
                TestGame.RunUntil(() => !Globals.Instance.State.Subscriptions.CanBuySubscription(3));

                // All dialogs are closed and the shop is opened again, so its pack list is rebuilt
                // after the subscription was bought.
                Utils.DestroyAllDialogs(true);
                EngineHost.Frame();
                TestGame.Click("BoosterPlusButton");
                EngineHost.RunFrames(2);
                shop = SelravexUIRoot.Instance.GetModuleComponent<PaymentsDialog>();
                Assert.NotNull(Pack(shop, 1));
                Assert.Null(Pack(shop, 3));
            }
        }
    }
}
