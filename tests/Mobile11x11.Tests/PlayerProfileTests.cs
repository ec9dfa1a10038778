/*
 * Works on single players of the squad after logging into a GameServer. LogIn registers the scenes
 * before logging in. OpenProfile closes open dialogs, opens the player list, clicks the given
 * row's player and waits for the profile dialog. PressAction then clicks that profile's first
 * DialogButton, which trains, heals or saves depending on the player. Tests wait on the player's
 * state rather than on a fixed number of frames, since each result needs the server's answer.
 */
using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The squad's players in their profiles: training with the only coach, the manager's level
    // and healing, against the server stand-in.
    public class PlayerProfileTests
    {
        private static GlobalState LogIn(GameServer server)
        {
            server.Start();
            TestGame.New();
            global::Player.Scenes.Register();
            TestGame.LogIn(server);
            return Globals.Instance.State;
        }

        /// <summary>Opens the squad and the player's card.</summary>
        private static PlayerProfileContent OpenProfile(int row)
        {
            // Closing every dialog first makes the profile found below the one this call opened.
            Utils.DestroyAllDialogs(true);
            EngineHost.Frame();
            PlayerListDialog list = PlayerListDialog.Show();
            EngineHost.RunFrames(2);
            Player player = Globals.Instance.State.Team.TeamList[row];
            // The cell is matched by its Player object, not by position, so the grid's own
            // ordering does not matter.
            UICamera.Click(list.GetComponentsInChildren<PlayersGridCell>().First(c => c.Player == player).gameObject);
            TestGame.RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<PlayerProfileDialog>() != null);
            return SelravexUIRoot.Instance.GetModuleComponent<PlayerProfileDialog>().GetComponentInChildren<PlayerProfileContent>();
        }

        /// <summary>Opens the player's profile and presses its action button.</summary>
        private static DialogButton PressAction(int row)
        {
            DialogButton action = OpenProfile(row).GetComponentsInChildren<DialogButton>().First();
            UICamera.Click(action.Button.gameObject);
            EngineHost.Frame();
            return action;
        }

        private static DialogButton Button<T>(string alias) where T : BaseDialog
        {
            // Finds a button by its label alias; First throws when the dialog has none, which
            // fails the test.
            return SelravexUIRoot.Instance.GetModuleComponent<T>().GetComponentsInChildren<DialogButton>().First(b => b.Label.Alias == alias);
        }

        [Fact]
        public void ATrainingStartsAndASecondFindsTheCoachBusyWhoseBoostedSkipFreesHim()
        {
            using (GameServer server = new GameServer())
            {
                GlobalState state = LogIn(server);
                Player first = state.Team.TeamList[0];
                PressAction(0);
                TestGame.RunUntil(() => first.Process == ePlayerProcessType.E_TRAINING);
                // The training start shows in the XP balance, which drops to 470.
                Assert.Equal(470, state.Resources.GetResourceCount(eCurrency.E_XP));

                PressAction(1);
                InsufficientSpecDialog busy = SelravexUIRoot.Instance.GetModuleComponent<InsufficientSpecDialog>();
                Assert.NotNull(busy);
                // The busy dialog's first button is the boosted skip. It finishes the first
                // player's training, taking him to level 4 for 6 boosters, 120 to 114.
                UICamera.Click(busy.GetComponentsInChildren<DialogButton>().First().Button.gameObject);
                TestGame.RunUntil(() => first.Process == ePlayerProcessType.E_READY);
                Assert.Equal(4, first.Level);
                Assert.Equal(114, state.Resources.GetResourceCount(eCurrency.E_BOOST));
                EngineHost.Frame();
                Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<InsufficientSpecDialog>());
            }
        }

        [Fact]
        public void APlayerAtTheManagersLevelCannotBeTrained()
        {
            using (GameServer server = new GameServer())
            {
                GlobalState state = LogIn(server);
                // Row 2's player is at the manager's level, so his action button is disabled, and
                // ten frames later he still has not started training.
                DialogButton action = PressAction(2);
                Assert.False(action.ButtonEnabled);
                EngineHost.RunFrames(10);
                Assert.Equal(ePlayerProcessType.E_READY, state.Team.TeamList[2].Process);
            }
        }

        [Fact]
        public void TheHealDialogHealsAnInjuredPlayerWithTheClubsDoctorAsTheServerAnswers()
        {
            using (GameServer server = new GameServer())
            {
                GlobalState state = LogIn(server);
                Player injured = state.Team.TeamList.First(p => p.HasInjury);
                // The heal leaves the boosters at 120, so it costs no boosters here.
                PressAction(state.Team.TeamList.IndexOf(injured));
                UICamera.Click(Button<HealPlayerDialog>("heal").Button.gameObject);
                TestGame.RunUntil(() => !injured.HasInjury);
                Assert.Equal(120, state.Resources.GetResourceCount(eCurrency.E_BOOST));
            }
        }

        [Fact]
        public void SkillPointsSpentInTheProfileAreSavedToTheServerOnceAllAreSpent()
        {
            using (GameServer server = new GameServer())
            {
                GlobalState state = LogIn(server);
                // The server's own kicker for row 4 is read, so the saved skill is checked on the
                // server's data.
                selrizo.Kicker kicker = server.Account.Profile.kickers[4];
                int tackling = kicker.skill.tackling;
                PlayerProfileContent profile = OpenProfile(4);
                UIButton plus = profile.GetComponentsInChildren<PlayerProgressBar>().First(bar => bar.Type == PlayerProgressBar.ValueType.Tackling).GetComponentInChildren<UIButton>();
                // Save waits until both points are spent.
                UICamera.Click(plus.gameObject);
                DialogButton save = profile.GetComponentsInChildren<DialogButton>().First();
                Assert.False(save.ButtonEnabled);
                UICamera.Click(plus.gameObject);
                // Save is pressed after the second point. The wait ends when the server's kicker
                // has no skill points left, with tackling up by the two spent.
                UICamera.Click(save.Button.gameObject);
                TestGame.RunUntil(() => kicker.skill_points == 0);
                Assert.Equal(tackling + 2, kicker.skill.tackling);
                Assert.Equal(0, state.Team.TeamList[4].SkillPoints);
            }
        }
    }
}
