using System.Linq;
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // Training from the squad: a player's profile trains him, the only coach gets busy.
    public class TrainingTests
    {
        /// <summary>Opens the squad, the player's row, and presses the profile's action button.</summary>
        private static void Train(int row)
        {
            PlayerListDialog list = PlayerListDialog.Show();
            EngineHost.RunFrames(2);
            UICamera.Click(list.GetComponentsInChildren<DialogButton>()[row].Button.gameObject);
            EngineHost.RunFrames(2);
            PlayerProfileDialog profile = SelravexUIRoot.Instance.GetModuleComponent<PlayerProfileDialog>();
            UICamera.Click(profile.GetComponentInChildren<PlayerProfileContent>().GetComponentsInChildren<DialogButton>().First().Button.gameObject);
            EngineHost.Frame();
        }

        [Fact]
        public void ASecondTrainingFindsTheCoachBusyAndABoostedSkipFreesHim()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                global::Player.Scenes.Register();
                TestGame.LogIn(server);
                GlobalState state = Globals.Instance.State;
                Player first = state.Team.TeamList[0];
                Train(0);
                TestGame.RunUntil(() => first.Process == ePlayerProcessType.E_TRAINING);
                Assert.Equal(470, state.Resources.GetResourceCount(eCurrency.E_XP));
                Utils.DestroyAllDialogs(true);
                EngineHost.Frame();

                Train(1);
                InsufficientSpecDialog busy = SelravexUIRoot.Instance.GetModuleComponent<InsufficientSpecDialog>();
                Assert.NotNull(busy);
                UICamera.Click(busy.GetComponentsInChildren<DialogButton>().First().Button.gameObject);
                TestGame.RunUntil(() => first.Process == ePlayerProcessType.E_READY);
                Assert.Equal(4, first.Level);
                Assert.Equal(114, state.Resources.GetResourceCount(eCurrency.E_BOOST));
                EngineHost.Frame();
                Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<InsufficientSpecDialog>());
            }
        }
    }
}
