// Stand-in for the Google Play Games plugin: a sign-in service that is never signed in, so
// nothing is read from it or reported to it.
using System;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public bool IsAuthenticated() { return false; }

        public string GetUserDisplayName() { return string.Empty; }

        public BasicApi.Achievement GetAchievement(string achievementId) { return null; }

        public void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            if (callback != null) callback(false);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class Achievement
    {
        public bool IsUnlocked { get; set; }
    }
}
