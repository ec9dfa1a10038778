/*
 * Drives the booted game against a local GameServer to check the promo dialog and the bottom-left
 * promo icons: first the login offer's lifecycle, then the euro offer's path into the transfer
 * market and a discounted purchase. Each test starts its own server in a using block, so the
 * server is disposed even when an assertion fails. Each test boots the game before waiting on any
 * UI state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The offer the server sends at login, on the main screen and in the bottom-left menu.
    public class PromoTests
    {
        /// <summary>
        /// Returns the promo dialog module if the UI root holds one; the tests read null as the
        /// dialog being closed.
        /// </summary>
        private static PromoDialog Promo()
        {
            return SelravexUIRoot.Instance.GetModuleComponent<PromoDialog>();
        }

        /// <summary>
        /// Collects every PromoIcon under the bottom-left menu; an empty array means no promo icon
        /// is shown.
        /// </summary>
        private static PromoIcon[] Icons()
        {
            return BottomLeftMenu.Instance.GetComponentsInChildren<PromoIcon>();
        }

        [Fact]
        public void TheLoginsOfferOpensOnceLeavesItsIconToOpenItAgainAndGoesWhenItEnds()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Start();
                TestGame.Boot();
                // Waits for the offer that opens by itself after login, before the test closes it
                // by hand.
                TestGame.RunUntil(() => Promo() != null);
                Promo().DestroyDialog();
                // Several frames pass before the dialog is asserted gone.
                EngineHost.RunFrames(3);
                Assert.Null(Promo());

                // Single also asserts that exactly one EURO icon remains in the menu after the
                // dialog was closed.
                UICamera.Click(Icons().Single(icon => icon.Type == PromoType.EURO).gameObject);
                EngineHost.Frame();
                Assert.NotNull(Promo());

                // An end time 500 ms from now makes the offer expire shortly after the push, so
                // the wait below covers both the dialog and the icon disappearing.
                long soon = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 500;
                // The push happens under the account's lock, so it cannot interleave with other
                // code that takes the same lock on server.Account.
                lock (server.Account)
                    server.Push(new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("PromoNotification", new selrizo.PromoNotification { euro = new selrizo.Euro { active = true, end_time = soon } }) });
                TestGame.RunUntil(() => Promo() == null && Icons().Length == 0);
            }
        }

        [Fact]
        public void TheEuroOffersButtonOpensTheMarketWhoseListShowsItsDiscountAndCountsDown()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Start();
                TestGame.Boot();
                TestGame.RunUntil(() => Promo() != null);
                // Clicks the first DialogButton inside the offer's PromoEuro2016Content.
                UICamera.Click(Promo().GetComponentInChildren<PromoEuro2016Content>().GetComponentInChildren<DialogButton>().gameObject);
                // The market counts as loaded only once the TransferDialog exists and the state
                // holds 6 transfer players.
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<TransferDialog>() != null && Globals.Instance.State.Transfer.Players.Count == 6);
                EngineHost.Frame();
                // The UI tree is captured here and again after 2 seconds; a differing tree shows
                // the countdown changed the shown text.
                string before = global::Player.Program.Tree();
                EngineHost.RunSeconds(2);
                Assert.Contains("\"-50%\"", before);
                Assert.NotEqual(before, global::Player.Program.Tree());
                Assert.Null(Promo());

                // The discounted price shown is what the server takes.
                TransferSlot slot = Globals.Instance.State.Transfer.Players[0];
                // After buying this 750 slot, both the client's money count and the server
                // profile's money must reach 4250, so client and server agree on the charge.
                Assert.Equal(750, slot.Price);
                Utils.TryBuyPlayer(slot);
                EngineHost.Frame();
                TestGame.Click("buy");
                TestGame.RunUntil(() => Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MONEY) == 4250);
                Assert.Equal(4250, server.Account.Profile.club_info.money);
                Assert.Empty(EngineHost.Exceptions);
            }
        }
    }
}
