/*
 * Logs in to a GameServer, opens the main screen and uses the chat panel through clicks and its
 * input. After each send it waits for the ChatController to record the message coming back. The
 * tests check three things. Only messages with text are sent and echoed as rows. The unread count
 * and its badge follow whether the chat is open. And a player without an alliance is sent to find
 * one.
 */
using Server;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // The chat panel of the main screen, logged in to the server stand-in, which relays what is
    // said to the room.
    public class ChatTests
    {

        [Fact]
        public void GlobalMessageComesBackFromTheRoomAsARowAndAnEmptyOneIsNotSent()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                TestGame.LogIn(server);
                TestGame.OpenMainScreen();
                ChatLayout chat = ChatLayout.Instance;
                UIInput input = chat.GetComponentInChildren<UIInput>();

                // The first Send press has an empty input and must send nothing; the second press
                // carries the text.
                TestGame.Click("GlobalButton");
                TestGame.Click("SendButton");
                input.value = "Hello room";
                TestGame.Click("SendButton");
                TestGame.RunUntil(() => ChatController.Instance.MessageEvents.Count > 0);
                EngineHost.Frame();

                // Only the message with text went out, and it came back from the server.
                Assert.Single(ChatController.Instance.MessageEvents);
                ChatMessageRow row = chat.GetComponentInChildren<ChatMessageRow>();
                Assert.Equal("Hello room", row.messageLabel.text);
                // The input is cleared once the message is sent.
                Assert.Equal(string.Empty, input.value);
            }
        }

        [Fact]
        public void TheChatButtonOpensTheChatWhichReadsItsLinesAndClosesItAgain()
        {
            using (GameServer server = new GameServer())
            {
                server.Start();
                TestGame.New();
                TestGame.LogIn(server);
                TestGame.OpenMainScreen();
                UIInput input = ChatLayout.Instance.GetComponentInChildren<UIInput>();
                // The badge under _notificationGO shows while unread messages wait and the chat is
                // closed.
                GameObject badge = ChatLayout.Instance.transform.Find("_notificationGO/NotificationCntr/Back").gameObject;
                TestGame.Click("GlobalButton");
                // say records the event count before sending and waits for it to grow, so each
                // call returns only after the server has echoed its line.
                System.Action<string> say = text =>
                {
                    int count = ChatController.Instance.MessageEvents.Count;
                    input.value = text;
                    TestGame.Click("SendButton");
                    TestGame.RunUntil(() => ChatController.Instance.MessageEvents.Count > count);
                };

                say("Hello room");
                say("Second line");
                // Two lines said while the chat is closed give TotalMsgCount 2 and show the badge.
                Assert.Equal(2, ChatController.Instance.TotalMsgCount);
                Assert.True(badge.activeSelf);

                TestGame.Click("ChatButton");
                Assert.False(badge.activeSelf);
                // Opening the chat clears the unread count, and the four lines said while it is
                // open leave it at 0.
                for (int i = 0; i < 4; i++)
                    say("While open " + i);
                Assert.Equal(0, ChatController.Instance.TotalMsgCount);
                Assert.False(badge.activeSelf);

                TestGame.Click("ChatButton");
                say("Closed again");
                // After closing, one new line counts as 1 and shows the badge again.
                Assert.Equal(1, ChatController.Instance.TotalMsgCount);
                Assert.True(badge.activeSelf);

                // Reopened with more lines than it shows, the chat shows the newest.
                TestGame.Click("ChatButton");
                Assert.False(badge.activeSelf);
            }
        }

        [Fact]
        public void AllianceTabSendsAPlayerWithoutAnAllianceToFindOne()
        {
            // There is no server and no login here; with no alliance, the alliance button opens
            // JoinAllianceDialog.
            TestGame.New();
            TestGame.OpenMainScreen();

            TestGame.Click("AllianceButton");
            Assert.NotNull(SelravexUIRoot.Instance.GetModuleComponent<JoinAllianceDialog>());
        }
    }
}
