/*
 * Checks how LocalNotificationController collects and sends local notifications. Objects
 * registered as INotifiableInterface add messages in SetNotifications, and FireNotifications hands
 * them to LocalNotification, whose Pending map the tests read. CancelAllNotifications empties that
 * map. The second test boots against a GameServer and pauses the engine, which is the path taken
 * when the app goes to the background.
 */
using System.Collections.Generic;
using System.Linq;
using Server;
using UnityAndroidNotifications;
using UnityEngine;
using Xunit;

namespace Mobile11x11.Tests
{
    // What GameApp does with the local notifications when the app goes to the background.
    public class LocalNotificationTests
    {
        /// <summary>
        /// Asks for the same league message at 3600 and at 60 seconds, plus a training message at
        /// 600. The duplicate must collapse to its earliest time.
        /// </summary>
        private sealed class Reminder : INotifiableInterface
        {
            public void SetNotifications()
            {
                LocalNotificationController.Instance.SetNotification("League", "The season ends", 3600);
                LocalNotificationController.Instance.SetNotification("League", "The season ends", 60);
                LocalNotificationController.Instance.SetNotification("Training", "Training is done", 600);
            }
        }

        [Fact]
        public void PausingSendsEachMessageOnceAtItsEarliestTime()
        {
            // Delete then Init gives a fresh controller, so nothing registered elsewhere is sent
            // here.
            LocalNotificationController.Delete();
            LocalNotificationController.Instance.Init();
            LocalNotificationController.Instance.Register(new Reminder());

            LocalNotificationController.Instance.SetNotifications();
            LocalNotificationController.Instance.FireNotifications();
            LocalNotificationController.Instance.SavePreferences();

            List<LocalNotification.Scheduled> sent = LocalNotification.Pending.Values.OrderBy(n => n.Delay).ToList();
            Assert.Equal(new long[] { 60, 600 }, sent.Select(n => n.Delay));
            Assert.Equal("The season ends", sent[0].Message);

            // Firing again keeps two pending, so repeated fires add no copies.
            LocalNotificationController.Instance.FireNotifications();
            Assert.Equal(2, LocalNotification.Pending.Count);

            LocalNotificationController.Instance.CancelAllNotifications();
            Assert.Empty(LocalNotification.Pending);
        }

        [Fact]
        public void PausingTheGameSchedulesTheLeaguesSeasonEnd()
        {
            using (GameServer server = new GameServer(0, 8931))
            {
                server.Start();
                TestGame.Boot();
                // Cleared after boot so only what the pause schedules is counted.
                LocalNotification.Pending.Clear();
                EngineHost.Pause(true);

                // The server ends the season a week after the login.
                LocalNotification.Scheduled seasonEnd = Assert.Single(LocalNotification.Pending.Values);
                Assert.Equal("push_league_season_finish", seasonEnd.Message);
                // A week is 604800 seconds; the 60-second margin covers the time between login and
                // pause.
                Assert.InRange(seasonEnd.Delay, 7 * 24 * 3600 - 60, 7 * 24 * 3600 + 60);
            }
        }
    }
}
