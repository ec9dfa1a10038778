/*
 * Drives the alliance screens through clicks and frames against a GameServer. The tests read the
 * server's account data back, or change it before the server starts. OpenAlliance starts the
 * server, boots the game, waits for the local alliance to load and opens it from the guild house.
 * Tab and Save then work on that open dialog. BootWithoutAlliance instead edits the account so the
 * player belongs to no alliance before booting. Each test checks both the client's Globals state
 * and the server's account, so a change has to reach both sides to pass.
 */
using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The account's alliance, which it owns, opened from its guild house on the main screen,
    // against the server stand-in that keeps it.
    public class AllianceTests
    {
        /// <summary>
        /// Order matters: the server must be running before boot, and the guild house is clicked
        /// only after the local alliance is inited, so the dialog opens with its data. The two
        /// frames at the end let it build its content.
        /// </summary>
        private static AllianceDialog OpenAlliance(GameServer server)
        {
            server.Start();
            TestGame.Boot();
            TestGame.RunUntil(() => Globals.Instance.State.Alliance.Local.IsInited);
            TestGame.Click("Building_GUILD_HOUSE");
            TestGame.Click("Button_MyGuild");
            AllianceDialog alliance = SelravexUIRoot.Instance.GetModuleComponent<AllianceDialog>();
            EngineHost.RunFrames(2);
            return alliance;
        }

        /// <summary>
        /// Selects the tab by index and lets one frame pass so the tab's content exists before the
        /// search. In these tests 1 is requests, 2 is members and 3 is settings.
        /// </summary>
        private static T Tab<T>(AllianceDialog alliance, int index) where T : Component
        {
            alliance.SelectTab(index);
            EngineHost.Frame();
            return alliance.GetComponentInChildren<T>();
        }

        /// <summary>
        /// Types the title into the settings tab's input and presses the save button under
        /// _saveCreator. It waits only the one frame after the click, so callers do their own
        /// waiting for any server answer.
        /// </summary>
        private static void Save(AllianceDialog alliance, string title)
        {
            AllianceSettingsContent settings = Tab<AllianceSettingsContent>(alliance, 3);
            settings.transform.Find("_titleLbl").GetComponent<UIInput>().value = title;
            UICamera.Click(settings.transform.Find("_saveCreator").GetComponentInChildren<DialogButton>().Button.gameObject);
            EngineHost.Frame();
        }

        [Fact]
        public void SavedSettingsComeBackFromTheServerAndATooShortTitleIsRefused()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                AllianceDialog alliance = OpenAlliance(server);
                // The save sets the title at once; the server's answer brings the alliance back.
                bool answered = false;
                EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_UPDATED, args => answered = true);
                Save(alliance, "Lions");
                // Waiting on the event rather than on a count of frames makes the asserts run only
                // after the server has replied.
                TestGame.RunUntil(() => answered);
                Assert.Equal("Lions", server.Account.Alliance.alliance.alliance_short.title);
                Assert.Equal("Lions", Globals.Instance.State.Alliance.Local.Title);
                // The settings tab's input still holds the saved title after the reply.
                Assert.Equal("Lions", alliance.GetComponentInChildren<AllianceSettingsContent>().transform.Find("_titleLbl").GetComponent<UIInput>().value);

                // All dialogs are closed and the alliance dialog is mounted again directly, so the
                // second save starts from a freshly built dialog.
                Utils.DestroyAllDialogs(false);
                EngineHost.Frame();
                alliance = (AllianceDialog)SelravexUIRoot.Instance.Mount<AllianceDialog>("alliance_dialog");
                EngineHost.RunFrames(2);
                // "Li" has two letters and is refused on the client with guild_title_is_less. Five
                // frames later the server still holds "Lions", showing that nothing was sent.
                Save(alliance, "Li");
                Assert.Equal("guild_title_is_less", SelravexUIRoot.Instance.GetModulesComponent<MessageDialog>().Last().Title);
                EngineHost.RunFrames(5);
                Assert.Equal("Lions", server.Account.Alliance.alliance.alliance_short.title);
            }
        }

        [Fact]
        public void AnAcceptedRequestJoinsTheMembersAndARoleChangeShowsOnTheMembersRow()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                AllianceDialog alliance = OpenAlliance(server);
                // The requests tab is expected to hold exactly one applicant; Single throws if
                // there are none or several.
                AllianceRequestsContent requests = Tab<AllianceRequestsContent>(alliance, 1);
                UICamera.Click(requests.GetComponentsInChildren<AllianceUserCell>().Single().AcceptButton.Button.gameObject);
                // The wait ends when the local member list reaches four, a count that includes the
                // accepted applicant.
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Local.Members.Count == 4);

                AllianceMembersContent members = Tab<AllianceMembersContent>(alliance, 2);
                Assert.Contains(members.GetComponentsInChildren<AllianceUserCell>(), c => c.NameLabel.text == "Club 3");
                AllianceUserCell club1 = members.GetComponentsInChildren<AllianceUserCell>().First(c => c.NameLabel.text == "Club 1");
                // Clicking a member's row opens the role dialog, where _role2 is picked and then
                // saved.
                UICamera.Click(club1.gameObject);
                AllianceSelectRoleDialog select = SelravexUIRoot.Instance.GetModuleComponent<AllianceSelectRoleDialog>();
                UICamera.Click(select.transform.GetComponentsInChildren<Transform>().First(t => t.name == "_role2").gameObject);
                UICamera.Click(select.GetComponentsInChildren<DialogButton>().First(b => b.Label.Alias == "save").Button.gameObject);
                // Waits on the server's copy so the row's label is checked only after the change
                // was answered. A_ADMIN on the server must show as E_ADMIN on the client row.
                TestGame.RunUntil(() => server.Account.Alliance.members.Exists(m => m.display_name == "Club 1" && m.role == selrizo.AllianceRole.A_ADMIN));
                Assert.Equal(eAllianceRoles.E_ADMIN.Alias(), club1.RoleLabel.Alias);
            }
        }

        /// <summary>Boots an account that is in no alliance, waiting for approval to join one or not.</summary>
        private static void BootWithoutAlliance(GameServer server, selrizo.ProfileAlliance waiting = null)
        {
            // Both edits are made before Start, so the account served at login already lacks the
            // player's membership. A null waiting means no pending request.
            server.Account.Alliance.members.RemoveAll(m => m.player_id == GameAccount.ProfileId);
            server.Account.Profile.club_info.profile_alliance = waiting;
            server.Start();
            TestGame.Boot();
        }

        private static string[] Ratings(AllianceDialog alliance)
        {
            // Reads each profile cell's _rating label in child order, so the expected arrays also
            // check the ranking order.
            return alliance.GetComponentsInChildren<AllianceProfileUserCell>().Select(c => c.transform.Find("_rating").GetComponent<UILabel>().text).ToArray();
        }

        [Fact]
        public void EachFilterShowsItsPeriodsPointsAndLeavingClosesTheWindow()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                AllianceDialog alliance = OpenAlliance(server);
                // The default filter shows 500, 300, 200. Today gives 20, 5, 0 and last season
                // 300, 250, 100, so each filter click must replace the whole list.
                Assert.Equal(new[] { "500", "300", "200" }, Ratings(alliance));
                global::Player.Program.Run("click alliance_filter_today");
                EngineHost.Frame();
                Assert.Equal(new[] { "20", "5", "0" }, Ratings(alliance));
                global::Player.Program.Run("click alliance_filter_last_season");
                EngineHost.Frame();
                Assert.Equal(new[] { "300", "250", "100" }, Ratings(alliance));

                // _action leaves the alliance. The dialog closes, the local alliance is no longer
                // inited and the server drops the player from its members.
                global::Player.Program.Run("click _action");
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<AllianceDialog>() == null);
                Assert.False(Globals.Instance.State.Alliance.Local.IsInited);
                Assert.DoesNotContain(server.Account.Alliance.members, m => m.player_id == GameAccount.ProfileId);
            }
        }

        [Fact]
        public void FromTheRatingARequestIsSentAndTakenBackAndAnOpenAllianceJoined()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                BootWithoutAlliance(server);
                LeagueDialog.Show();
                // The rating tab shows the rating the league asked for once it is in.
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.LastListAlliances.Count == 3);
                // The guild tab is opened only after the list holds three entries, and then the
                // row labelled Alliance 3 is awaited.
                TestGame.Click("Tab_menu_guild");
                TestGame.RunUntil(() => global::Player.Program.Find("Alliance 3") != null);

                TestGame.Click("Alliance 3");
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Remote.IsInited);
                // Alliance 3 needs approval, so the first press only files a request. It shows as
                // WaitingForApprove locally and as an anticipant in the server's alliance at index
                // 2.
                global::Player.Program.Run("click _JoinButtonAction");
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Local.WaitingForApprove);
                Assert.Contains(server.Account.Alliances[2].anticipants, a => a.player_id == GameAccount.ProfileId);
                EngineHost.Frame();
                // The same button, pressed again while waiting, takes the request back: the
                // profile dialog closes and the anticipant list empties.
                global::Player.Program.Run("click _JoinButtonAction");
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<AllianceProfileDialog>() == null);
                Assert.Empty(server.Account.Alliances[2].anticipants);

                TestGame.Click("Alliance 2");
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Remote.ID == 2);
                // Alliance 2, at server index 1, takes the player at once, so the wait needs
                // Local.ID 2 with no pending approval.
                global::Player.Program.Run("click _JoinButtonAction");
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Local.ID == 2 && !Globals.Instance.State.Alliance.Local.WaitingForApprove);
                Assert.Contains(server.Account.Alliances[1].members, m => m.player_id == GameAccount.ProfileId);
            }
        }

        [Fact]
        public void ARequestWaitingForApprovalAtLoginShowsInTheGuildHouseAndIsTakenBackThere()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                // The server side is prepared to match the profile's pending request to alliance 3
                // (index 2) before booting.
                server.Account.Alliances[2].anticipants.Add(new selrizo.AllianceAnticipantInfo { player_id = GameAccount.ProfileId });
                BootWithoutAlliance(server, new selrizo.ProfileAlliance { alliance_id = 3, wait_for_approval = true });
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Local.IsInited);
                TestGame.Click("Building_GUILD_HOUSE");
                TestGame.Click("Button_MyGuild");
                EngineHost.Frame();
                // Tree returns the screen as text, which is searched for the title and for the
                // cancel_approve button alias.
                string screen = global::Player.Program.Tree();
                Assert.Contains("_title \"Alliance 3\"", screen);
                Assert.Contains("\"cancel_approve\"", screen);

                // Pressed from the guild house, the join button cancels the pending request.
                global::Player.Program.Run("click _JoinButtonAction");
                TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<AllianceProfileDialog>() == null);
                Assert.Empty(server.Account.Alliances[2].anticipants);
            }
        }

        [Fact]
        public void APlayerWithoutAnAllianceJoinsOneThatNeedsNoApproval()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                BootWithoutAlliance(server);
                // Opens the profile of alliance 1 directly. The click waits until the remote
                // alliance is inited and a frame has built its _action button.
                AllianceProfileDialog profile = AllianceProfileDialog.Show(1);
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Remote.IsInited);
                EngineHost.Frame();
                UICamera.Click(profile.transform.GetComponentsInChildren<Transform>().First(t => t.name == "_action").GetComponentInChildren<DialogButton>().Button.gameObject);
                TestGame.RunUntil(() => Globals.Instance.State.Alliance.Local.IsInited);
                Assert.Contains(Globals.Instance.State.Alliance.Local.Members, m => m.PlayerId == GameAccount.ProfileId);
                // A player who joins this way gets the plain member role and a message dialog
                // labelled join_message.
                Assert.Equal(eAllianceRoles.E_MEMBER, Globals.Instance.State.Alliance.Role);
                Assert.Equal("join_message", SelravexUIRoot.Instance.GetModulesComponent<MessageDialog>().Last().Label.Alias);
                // The profile open at the join counts the player among its members.
                Assert.Contains("_teamName \"Stand-in FC\"", global::Player.Program.Tree());
            }
        }
    }
}
