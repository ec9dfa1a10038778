/*
 * Collects local notifications from registered callers, removes repeated messages and hands the
 * rest to the notification plugin. Callers register once, and SetNotifications asks each of them
 * to run its own SetNotifications, which can queue entries through SetNotification.
 * FireNotifications then drops repeats, numbers badges, sends each remaining entry under a new id
 * and empties the queue, so the next round starts from nothing. Init cancels everything already
 * scheduled.
 */
using System;
using System.Collections.Generic;
using Mobile11x11;
using UnityAndroidNotifications;
using UnityEngine;

public class LocalNotificationController : Singleton<LocalNotificationController>
{
    /// <summary>
    /// Static, so ids keep counting across instances; they start again from zero each time the
    /// process starts.
    /// </summary>
    private static int _currentNotificationId = 0;

    private List<string> _allowedRepeatedStrings;
    private List<INotifiableInterface> _notificationCallers;
    private List<NotificationData> _notificationsToFire;

    public LocalNotificationController()
    {
        // Messages equal to this localized text are exempt from duplicate removal; the text is
        // looked up once, in the language active at construction.
        _allowedRepeatedStrings = new List<string> { Localization.Get("push_invite") };

        _notificationCallers = new List<INotifiableInterface>();
        _notificationsToFire = new List<NotificationData>();
    }

    public void Register(INotifiableInterface caller)
    {
        // A caller that is already registered is ignored, so it is asked only once per
        // SetNotifications round.
        if (!_notificationCallers.Contains(caller))
        {
            _notificationCallers.Add(caller);
        }
    }

    public void SetNotification(string title, string message, long delay)
    {
        NotificationData nd = new NotificationData(title, message, delay);
        Debug.Log(string.Format("Setting notification, title = {0}, message = {1}, delay = {2}", title, message, delay));
        _notificationsToFire.Add(nd);
    }

    public void SetNotifications()
    {
        foreach (INotifiableInterface notifier in _notificationCallers)
        {
            notifier.SetNotifications();
        }
    }

    public void SetNotificationBadges()
    {
        // Compare puts larger FireDate values first, so badge 1 goes to the entry with the largest
        // FireDate.
        _notificationsToFire.Sort(NotificationData.Compare);

        int count = _notificationsToFire.Count;
        for (int i = 0; i < count; ++i)
        {
            NotificationData nd = _notificationsToFire[i];
            nd.BadgeNumber = i + 1;
        }
    }

    public void FireNotifications()
    {
        Debug.Log("Firing Notifications");
        // Repeats are removed before badges are numbered, so the numbers stay consecutive over the
        // entries actually sent.
        PrepareNotifications();
        SetNotificationBadges();
        foreach (NotificationData data in _notificationsToFire)
        {
            CreateLocalNotification(data);
        }
        _notificationsToFire.Clear();
    }

    private void PrepareNotifications()
    {
        List<string> repeatedStrings = new List<string>();

        foreach (NotificationData nd in _notificationsToFire)
        {
            if (!_allowedRepeatedStrings.Contains(nd.Message))
            {
                if (!repeatedStrings.Contains(nd.Message))
                    repeatedStrings.Add(nd.Message);
            }
        }

        foreach (string str in repeatedStrings)
        {
            // For each repeated message, only the entry with the smallest FireDate is kept; on a
            // tie the first one in the list wins because the test is strict. Example: entries with
            // delays of 60, 30 and 90 seconds queued together keep only the 30-second one.
            List<NotificationData> res = _notificationsToFire.FindAll(nd => nd.Message == str);

            if (res.Count > 1)
            {
                // find the quickest notification
                NotificationData quickest = res[0];
                for (int i = 1; i < res.Count; ++i)
                {
                    if (res[i].FireDate < quickest.FireDate)
                        quickest = res[i];
                }
                // Removal compares references, so exactly the chosen entry survives even if
                // another one has the same field values.
                _notificationsToFire.RemoveAll(nd => nd.Message == str && nd != quickest);
            }
        }
    }

    public void Init()
    {
        LocalNotification.Init();
        CancelAllNotifications();
    }

    protected int CreateLocalNotification(NotificationData data)
    {
        var color = new Color32();
        color.r = 255;
        color.g = 255;
        color.b = 255;
        color.a = 255;

        // Every entry is sent with its delay and an opaque white color; the id used is returned
        // after the counter has advanced.
        LocalNotification.SendNotification(_currentNotificationId, data.Delay, data.Title, data.Message, color, true, true, true, string.Empty);

        _currentNotificationId++;
        return _currentNotificationId - 1;
    }

    public void CancelLocalNotification(int notificationId)
    {
        LocalNotification.CancelNotification(notificationId);
    }

    public void CancelAllNotifications()
    {
        LocalNotification.CancelAllNotifications();
        ResetNotifications();
    }

    public void ResetNotifications()
    {
    }

    public void SavePreferences()
    {
        LocalNotification.SavePreferences();
    }
}
