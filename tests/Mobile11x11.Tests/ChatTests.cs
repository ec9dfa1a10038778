using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The chat panel of the main screen, logged in to the server stand-in, which relays what is
    // said to the room.
    public class ChatTests
    {
        private static ChatLayout OpenMainScreen()
        {
            global::Player.Scenes.Register();
            UnityEngine.SceneManagement.SceneManager.LoadScene(GameManager.MainScene);
            EngineHost.Frame();
            return ChatLayout.Instance;
        }

        private static void Click(ChatLayout chat, string button)
        {
            UICamera.Click(chat.transform.Find(button).gameObject);
        }

        [Fact]
        public void GlobalMessageComesBackFromTheRoomAsARowAndAnEmptyOneIsNotSent()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                SFSllxll.Instance.ConnectionSetup("127.0.0.1", server.Port);
                SFSllxll.Instance.Connect();
                TestGame.RunUntil(() => SFSllxll.Instance.UserData.UserID == GameAccount.ProfileId);
                ChatLayout chat = OpenMainScreen();
                UIInput input = chat.GetComponentInChildren<UIInput>();

                Click(chat, "GlobalButton");
                Click(chat, "SendButton");
                input.value = "Hello room";
                Click(chat, "SendButton");
                TestGame.RunUntil(() => ChatController.Instance.MessageEvents.Count > 0);
                EngineHost.Frame();

                // Only the message with text went out, and it came back from the server.
                Assert.Single(ChatController.Instance.MessageEvents);
                ChatMessageRow row = chat.GetComponentInChildren<ChatMessageRow>();
                Assert.Equal("Hello room", row.messageLabel.text);
                Assert.Equal(string.Empty, input.value);
            }
        }

        [Fact]
        public void AllianceTabSendsAPlayerWithoutAnAllianceToFindOne()
        {
            TestGame.New();
            ChatLayout chat = OpenMainScreen();

            Click(chat, "AllianceButton");
            EngineHost.Frame();
            Assert.NotNull(SelravexUIRoot.Instance.GetModuleComponent<JoinAllianceDialog>());
        }
    }
}
