// Stand-in for the Android local notifications plugin (a device service): it keeps the
// notifications scheduled on the device and prints them.
using System.Collections.Generic;
using UnityEngine;

namespace UnityAndroidNotifications
{
    public static class LocalNotification
    {
        public sealed class Scheduled
        {
            public int Id;
            public long Delay;
            public string Title;
            public string Message;
        }

        /// <summary>What the device holds, by id.</summary>
        public static readonly Dictionary<int, Scheduled> Pending = new Dictionary<int, Scheduled>();

        public static void Init() { }

        public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
        {
            Pending[id] = new Scheduled { Id = id, Delay = delay, Title = title, Message = message };
            Debug.Log(string.Format("LocalNotification #{0} in {1}: {2} / {3}", id, delay, title, message));
        }

        public static void CancelNotification(int id) { Pending.Remove(id); }

        public static void CancelAllNotifications() { Pending.Clear(); }

        public static void SavePreferences() { }
    }
}
