/*
 * Queued notification data, with a fire time computed at creation from the delay.
 */
using System;

public class NotificationData
{
    public NotificationData(string title, string message, long delay)
    {
        Title = title;
        Message = message;
        Delay = delay;
        FireDate = DateTime.Now.AddSeconds(delay).ToBinary();
        BadgeNumber = 0;
    }

    public string Title { get; set; }
    public string Message { get; set; }
    public long FireDate { get; set; }
    public long Delay { get; set; }
    public int BadgeNumber { get; set; }

    /// <summary>
    /// Returns 1 when x fires earlier, so sorting puts larger FireDate values first.
    /// </summary>
    public static int Compare(NotificationData x, NotificationData y)
    {
        if (x.FireDate < y.FireDate)
            return 1;
        else if (x.FireDate == y.FireDate)
            return 0;
        return -1;
    }
}
