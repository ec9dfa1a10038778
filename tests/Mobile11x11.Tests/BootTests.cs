/*
 * Starts the whole program from InitScene and follows it through the first dialog, login and boot
 * to the main screen, clicking dialogs as a player would. Shared helpers build a fresh game and
 * load the scene, find and press the current message dialog's buttons, and wait until the main
 * scene's top menu has settled. Each test varies one thing before or during boot: the server's
 * account, whether the server is there, network reachability, or the permission answer. It then
 * checks the game state, the screen text and the server's account.
 */
using System.Linq;
using Server;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Mobile11x11.Tests
{
    // The program as the engine starts it: InitScene's GameApp, through the permission and the
    // boot, to the main screen, against the server stand-in on the balancer's port.
    public class BootTests
    {
        private static void StartPlayer()
        {
            // A new game with its scenes registered must exist before InitScene is loaded, since
            // loading that scene is what starts the boot.
            TestGame.New(false);
            global::Player.Scenes.Register();
            SceneManager.LoadScene("InitScene");
        }

        private static MessageDialog Dialog()
        {
            return SelravexUIRoot.Instance.GetModuleComponent<MessageDialog>();
        }

        /// <summary>Presses the dialog's button that shows the alias.</summary>
        private static void Press(string alias)
        {
            // Matches on the label's text; First throws if no button on the dialog has that text.
            DialogButton button = Dialog().GetComponentsInChildren<DialogButton>().First(b => b.Label.text == alias);
            UICamera.Click(button.Button.gameObject);
        }

        private static void CloseExplanation()
        {
            // Waits for the first message dialog the boot shows and closes it so the boot can go
            // on.
            TestGame.RunUntil(() => Dialog() != null);
            Press("close");
        }

        private static void ReachMainScreen()
        {
            // A frame after both conditions hold lets the menu start its counters before the wait
            // on them.
            TestGame.RunUntil(() => SceneManager.GetActiveScene().name == GameManager.MainScene && TopMenu.Instance != null);
            EngineHost.Frame();
            // The counters count up to the server's values.
            TestGame.RunUntil(() => TopMenu.Instance.GetComponentsInChildren<UITweener>().All(tween => !tween.enabled));
        }

        [Fact]
        public void BootReachesTheMainScreenWhoseTopMenuShowsTheServersResources()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Start();
                StartPlayer();
                CloseExplanation();
                ReachMainScreen();

                // The labels must show the server account's money, XP, boosters and manager level,
                // read after counting finished in ReachMainScreen.
                Assert.Equal(eGameState.E_MAIN_SCREEN, GameManager.Instance.CurrentState.state);
                string screen = global::Player.Program.Tree();
                Assert.Contains("moneyLbl \"$5000\"", screen);
                Assert.Contains("xpLbl \"800\"", screen);
                Assert.Contains("boosterLbl \"120\"", screen);
                Assert.Contains("managerLvlLbl \"5\"", screen);
            }
        }

        [Fact]
        public void ANewAccountChoosesItsTeamNameAndCountryWhichTheServerKeeps()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                // An empty display name makes the boot stop at ChooseCommandDialog instead of
                // going on; no news is shown while that dialog is open.
                server.Account.Profile.display_name = string.Empty;
                server.Start();
                StartPlayer();
                CloseExplanation();
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<ChooseCommandDialog>() != null);
                EngineHost.Frame();
                Assert.Null(News());

                // Typed as lowercase "lions", the name is kept as "Lions" both in the team state
                // and on the server. The country entry 110 that is clicked comes back as CountryID
                // 110.
                global::Player.Program.Find("_nameInput").GetComponent<UIInput>().value = "lions";
                TestGame.Click("_countryName");
                TestGame.Click("110");
                TestGame.Click("ok");
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<ChooseCommandDialog>() == null);
                Assert.Equal("Lions", Globals.Instance.State.Team.RealName);
                Assert.Equal(110, Globals.Instance.State.Team.CountryID);
                Assert.Equal("Lions", server.Account.Profile.display_name);
            }
        }

        private static NewsDialog News()
        {
            return SelravexUIRoot.Instance.GetModuleComponent<NewsDialog>();
        }

        private static void CloseNews()
        {
            // Keeps a reference to the shown dialog and waits for a different one. It therefore
            // fits only where another news item follows.
            NewsDialog shown = News();
            UICamera.Click(shown.GetComponentInChildren<DialogButton>().Button.gameObject);
            TestGame.RunUntil(() => News() != null && News() != shown);
        }

        [Fact]
        public void NewsForThisLanguageAndDayFollowTheMainScreenInTurnAndAButtonLeadsToItsSection()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Start();
                StartPlayer();
                CloseExplanation();
                ReachMainScreen();
                TestGame.RunUntil(() => News() != null);

                // The Russian item and the ended one are not shown.
                Assert.Equal("news_1_title", News().Title);
                CloseNews();
                Assert.Equal("news_2_title", News().Title);
                CloseNews();
                Assert.Equal("news_3_title", News().Title);

                // The last item's button leads to its section, here the payments dialog and the
                // E_PAYMENT state.
                UICamera.Click(News().GetComponentInChildren<DialogButton>().Button.gameObject);
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<PaymentsDialog>() != null);
                Assert.Equal(eGameState.E_PAYMENT, GameManager.Instance.CurrentState.state);
            }
        }

        [Fact]
        public void ALostConnectionOffersARetryThatReconnectsAndReloadsTheGame()
        {
            // The port is kept so the second server listens where the client last connected.
            int port;
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Start();
                port = server.Port;
                StartPlayer();
                CloseExplanation();
                ReachMainScreen();
            }
            // Leaving the using block disposes the server, which drops the connection and brings
            // up the reconnect dialog.
            TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<ReconnectDialog>() != null);
            // The old TopMenu, league manager and member list are kept to prove later that a new
            // session replaced them.
            TopMenu lost = TopMenu.Instance;
            LeagueManager oldLeague = Globals.Instance.State.LeagueManager;
            System.Collections.Generic.List<selrizo.PvPLeagueMember> oldMembers = oldLeague.CurrentLeagueMembers;

            // With no server the retry fails and the reconnect dialog is offered again.
            ReconnectDialog first = SelravexUIRoot.Instance.GetModuleComponent<ReconnectDialog>();
            UICamera.Click(first.GetComponentInChildren<DialogButton>().Button.gameObject);
            // first == null uses Unity's check for a destroyed object, so this waits until that
            // dialog is gone and a new reconnect dialog is up.
            TestGame.RunUntil(() => first == null && SelravexUIRoot.Instance.GetModuleComponent<ReconnectDialog>() != null);
            // The failed retry must raise no exception.
            Assert.Empty(EngineHost.Exceptions);

            using (GameServer server = new GameServer(port, 8931))
            {
                server.Start();
                UICamera.Click(SelravexUIRoot.Instance.GetModuleComponent<ReconnectDialog>().GetComponentInChildren<DialogButton>().Button.gameObject);
                // Requiring a TopMenu other than the lost one makes the wait end only after the
                // main scene has been loaded again.
                TestGame.RunUntil(() => SceneManager.GetActiveScene().name == GameManager.MainScene && TopMenu.Instance != null && TopMenu.Instance != lost);
                Assert.Equal(eGameState.E_MAIN_SCREEN, GameManager.Instance.CurrentState.state);
                TestGame.RunUntil(() => Globals.Instance.State.LeagueManager.CurrentLeagueID != 0);

                // Nothing of the last session is left: one UI root, no preloader, and the last
                // session's league no longer hears the server.
                Assert.Single(Object.FindObjectsOfType<SelravexUIRoot>());
                Assert.False(Preloader.Instance.gameObject.activeSelf);
                Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<ReconnectDialog>());
                // The old manager still holds the same list object, so no server data reached it
                // after the reload.
                Assert.Same(oldMembers, oldLeague.CurrentLeagueMembers);
            }
        }

        [Fact]
        public void OfflineStartOffersARetryThatReachesTheMainScreenOnceOnline()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Start();
                StartPlayer();
                // Reachability is switched off before the first dialog is closed, so the boot that
                // follows sees no network and shows server_error.
                Application.internetReachability = NetworkReachability.NotReachable;
                CloseExplanation();
                TestGame.RunUntil(() => Dialog() != null && Dialog().Label.text == "server_error");

                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                // With the network back, the retry runs the boot again and reaches the main
                // screen.
                Press("retry");
                ReachMainScreen();
                Assert.Equal(eGameState.E_MAIN_SCREEN, GameManager.Instance.CurrentState.state);
            }
        }

        [Fact]
        public void DeniedPermissionLeadsToTheSettingsOrQuitChoice()
        {
            // No server is needed, because the boot stops at the denied permission.
            StartPlayer();
            PermissionsManager.Current.NextAnswer = PermissionsManager.Answer.Deny;
            CloseExplanation();
            TestGame.RunUntil(() => Dialog() != null && Dialog().Label.text == "permission_get_accounts_dont_ask_again");

            // Closing the dont_ask_again dialog asks the engine to quit, and the game never leaves
            // E_UNDEFINED.
            Press("close");
            EngineHost.Frame();
            Assert.True(EngineHost.QuitRequested);
            Assert.Equal(eGameState.E_UNDEFINED, GameManager.Instance.CurrentState.state);
        }
    }
}
