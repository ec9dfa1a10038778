/*
 * Keeps the client's lists of daily and achievement quests, built from server quest data.
 * InitFromProfile fills both lists from the profile, and later server snapshots are merged by
 * quest id: a shown quest is reinitialised or added, and a hidden one is removed. Each quest is
 * paired with its static QuestInfo from the global parameters, and quests without info are skipped
 * with a warning. The countdown to the next daily refresh is set from the server's update time and
 * reduced by Update. Completed achievements are reported to Google Play Games while the player is
 * signed in.
 */
using Selravex.Utils;
using selrizo;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Mobile11x11
{
    public class Quests
    {
        private List<Quest> _dailyQuests;
        private List<Quest> _achievementQuests;

        private selrizo.Quests _profileQuests;

        /// <summary>
        /// Time left until the daily refresh, in the units of GetSelravexTime, reduced by dt in
        /// Update and clamped at 0 there.
        /// </summary>
        private double _timeLeft;
        private long _dailyUpdateTime;
        /// <summary>
        /// Paid quest totals as sent by the server; RemoveQuest lowers _paidQuestsCount locally
        /// until the next update overwrites both counts. _dailyPaidQuestsCount chooses the current
        /// price stage.
        /// </summary>
        private int _paidQuestsCount;
        private int _dailyPaidQuestsCount;

        /// <summary>
        /// Set to true by UpdateAllQuests and also settable from outside; OnPurchaseQuest raises
        /// QUEST_UPDATE only while it is true.
        /// </summary>
        private bool _questsUpdated;

        public Quests()
        {
            _achievementQuests = new List<Quest>();
            _dailyQuests = new List<Quest>();
        }

        public int PaidQuestsCount
        {
            get { return _paidQuestsCount; }
        }

        public int DailyPaidQuestsCount
        {
            get { return _dailyPaidQuestsCount; }
        }

        public bool QuestsUpdated
        {
            get{
                return _questsUpdated;
            }
            set{
                _questsUpdated = value;
            }
        }

        /// <summary>
        /// Adds to the existing lists without clearing them, so calling it a second time duplicates
        /// quests.
        /// </summary>
        public void InitFromProfile(DetailedProfile profile)
        {
            Debug.Log("InitFromProfile QUEST");
            _profileQuests = profile.quests;
            foreach (selrizo.Quest baseQuest in _profileQuests.quests)
            {
                QuestInfo info = Globals.Instance.Parms.QuestsParms.GetInfoById(baseQuest.id);
                if (info == null)
                {
                    Debug.LogWarning(string.Format("No quest info found with ID = {0}", baseQuest.id));
                    continue;
                }

                // Info is looked up before show is checked, so a hidden quest with no info still
                // logs a warning.
                if (!baseQuest.show) continue;

                // Every type other than DAILY goes into the achievement list.
                if (baseQuest.type == QuestType.DAILY)
                {
                    _dailyQuests.Add(new Quest(baseQuest, info));
                }
                else
                {
                    _achievementQuests.Add(new Quest(baseQuest, info));
                }
            }

            UpdateGooglePlayAchievements();
            _dailyUpdateTime = Utils.ConvertServerTimeFromMs(profile.quests.update_time);
            // Negative when the server update time has already passed, until Update clamps it to
            // 0.
            _timeLeft = _dailyUpdateTime - Globals.Instance.GetSelravexTime();
            
            _paidQuestsCount = _profileQuests.paid;
            _dailyPaidQuestsCount = _profileQuests.dailyPaid;
        }

        /// <summary>
        /// Searches only the achievement list; daily quests in the same snapshot are merged
        /// afterwards by UpdateDailyQuests, which also refreshes the timer and paid counts. Quests
        /// missing from the snapshot are kept.
        /// </summary>
        public void UpdateAllQuests(selrizo.Quests newQuests)
        {
            foreach(selrizo.Quest newQuest in newQuests.quests)
            {
                Quest activeQuest = _achievementQuests.Find((a) => { return a.Id == newQuest.id; } );
                if (activeQuest != null){
                    if(newQuest.show){
                        activeQuest.ReInit(newQuest);
                    }
                    else{
                        RemoveQuest(activeQuest);
                    }
                }
                else{
                    QuestInfo info = Globals.Instance.Parms.QuestsParms.GetInfoById(newQuest.id);
                    if (info == null){	
                        Debug.LogWarning(String.Concat("No info found for quest ID: ", newQuest.id));
                    }
                    else if(newQuest.show && newQuest.type == QuestType.ACHIEVEMENT){
                        _achievementQuests.Add(new Quest(newQuest, info));
                    }
                }
            }
            UpdateGooglePlayAchievements();
            UpdateDailyQuests(newQuests);
            _questsUpdated = true;
        }

        /// <summary>
        /// Works like the achievement merge but on the daily list. The paid counts are replaced
        /// with the server's values, which drops any local decrements made by RemoveQuest.
        /// </summary>
        public void UpdateDailyQuests(selrizo.Quests newQuests)
        {
            foreach(selrizo.Quest newQuest in newQuests.quests)
            {
                Quest activeQuest = _dailyQuests.Find((a) =>{ return a.Id == newQuest.id;});
                if (activeQuest != null)
                {
                    if(newQuest.show){
                        activeQuest.ReInit(newQuest);
                    }
                    else{
                        RemoveQuest(activeQuest);
                    }
                }
                else{
                    QuestInfo info = Globals.Instance.Parms.QuestsParms.GetInfoById(newQuest.id);
                    if (info == null){	
                        Debug.LogWarning(String.Concat("No info found for quest ID: ", newQuest.id));
                        continue;
                    }
                    if(newQuest.show && newQuest.type == QuestType.DAILY){
                        _dailyQuests.Add(new Quest(newQuest, info));
                    }
                }
            }
            
            _dailyUpdateTime = Utils.ConvertServerTimeFromMs(newQuests.update_time);
            _timeLeft = _dailyUpdateTime - Globals.Instance.GetSelravexTime();
            _dailyPaidQuestsCount = newQuests.dailyPaid;
            _paidQuestsCount = newQuests.paid;
        }

        /// <summary>
        /// Merges a single quest into the daily list without touching the timer or the paid counts.
        /// </summary>
        protected void UpdateDailyQuest(selrizo.Quest quest)
        {
            Quest activeQuest = _dailyQuests.Find((a) => { return a.Id == quest.id; });
            if (activeQuest != null)
            {
                if(quest.show)
                    activeQuest.ReInit(quest);
                else
                    RemoveQuest(activeQuest);
            }
            else
            {
                QuestInfo info = Globals.Instance.Parms.QuestsParms.GetInfoById(quest.id);
                if (info == null)
                {
                    Debug.LogWarning(string.Format("No info found for quest ID: {0}", quest.id));
                    return;
                }

                if (quest.show && quest.type == QuestType.DAILY)
                {
                    _dailyQuests.Add(new Quest(quest, info));
                }
            }
        }

        public void UpdatePaidQuest(selrizo.Quest quest)
        {
            UpdateDailyQuest(quest);
        }

        public void Update(float dt)
        {
            _timeLeft -= dt;
            if (_timeLeft <= 0)
            {
                _timeLeft = 0;
            }
        }

        /// <summary>
        /// Chooses the list by the quest's Type. A paid quest lowers _paidQuestsCount even when it
        /// was not in that list.
        /// </summary>
        public void RemoveQuest(Quest quest)
        {
            if (quest.Type == QuestType.DAILY)
            {
                _dailyQuests.Remove(quest);
            }
            else
            {
                _achievementQuests.Remove(quest);
            }

            if (quest.IsPaid)
            {
                _paidQuestsCount--;
            }
        }

        /// <summary>
        /// For each completed achievement that has a Google id, reports 100 percent progress if
        /// Google Play does not yet show it as unlocked. Ids that Google Play does not know are
        /// logged and skipped.
        /// </summary>
        public void UpdateGooglePlayAchievements()
        {
            if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
            {
                foreach (Quest achieve in _achievementQuests)
                {
                    if (achieve.Completed && !string.IsNullOrEmpty(achieve.GoogleId))
                    {
                        GooglePlayGames.BasicApi.Achievement ach = GooglePlayGames.PlayGamesPlatform.Instance.GetAchievement(achieve.GoogleId);
                        if (ach == null)
                        {
                            Debug.LogError("GooglePlay achievement with id = " + achieve.GoogleId + " not found");
                            continue;
                        }

                        if (!ach.IsUnlocked)
                        {
                            GooglePlayGames.PlayGamesPlatform.Instance.ReportProgress(achieve.GoogleId, 100.0, null);
                        }
                    }
                }
            }
        }
		
		public List<Quest> ActiveDailyQuests
        {
            get { return _dailyQuests; }
        }

        public List<Quest> ActiveAchievementQuests
        {
            get { return _achievementQuests; }
        }

        public long DailyUpdateTime { get { return _dailyUpdateTime; } }

        public double DailyQuestsTimeLeft { get { return _timeLeft; } }

        /// <summary>
        /// Example: with 3 paid stages configured, the player can have 0 to 2 paid quests and be
        /// offered another; at 3 none is offered.
        /// </summary>
        public bool IsPaidQuestsAvailable()
        {
            Dependency dependency = Globals.Instance.GetFirstProblemDependency(Globals.Instance.Parms.QuestsParms.PaidQuestDependencies);
            if (dependency != null)
            { // недоступны квесты из-за нехватки требований.
                return false;
            }
            int maxPaidQuests = Globals.Instance.Parms.QuestsParms.PaidQuestsCount;
            return _paidQuestsCount < maxPaidQuests;
        }
        
        /// <summary>
        /// The price comes from the stage for the next daily purchase: with dailyPaid 2 it uses the
        /// stage for count 3, or the fallback chosen by GetPaidQuestStage.
        /// </summary>
        public int GetCurrentPaidQuestPrice()
        {
            PaidQuestStage stage = Globals.Instance.Parms.QuestsParms.GetPaidQuestStage(_dailyPaidQuestsCount + 1);
            if (stage != null)
            {
                return stage.Price;
            }
            return 0;
        }

        /// <summary>
        /// Saves the purchase time in Unix seconds under the quest id, then raises the update event
        /// only after a full quest update has arrived.
        /// </summary>
        public void OnPurchaseQuest(PurchaseQuest pq)
        {
            if(pq != null)
            { 
                Settings.Instance.SetQuestPurcaseTime(pq.id, GlobalTimer.Instance.UnixTimeS);

                if (_questsUpdated)
                {
                    EventManager.Instance.callEvent(InGameEvent.QUEST_UPDATE,pq.id);
                }
            }
            else
            {
                Debug.LogWarning("ERROR - OnPurchaseQuest, purchaseQuest == null");
            }
        }
    }
}
