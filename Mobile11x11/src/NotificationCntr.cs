/*
 * A count badge for one category of pending items, shown by its background sprite and hidden when
 * the count is zero. Create builds it under a parent, places it, sets its type and raises its draw
 * depth; setting Type recounts at once. Start subscribes UpdateCounter to a fixed list of game
 * events and OnDestroy removes the same list, so every badge recounts on each of these events,
 * whatever its type. If the badge is inside a UITable, it moves out to the table's parent one
 * frame later and the table is laid out again without it.
 */
using UnityEngine;
using System.Collections;
using static ExtentionBehaviour;
using Selravex;
using Selravex.UI;
using Mobile11x11;

public class NotificationCntr : MonoBehaviour
{
    /// <summary>
    /// Selects the source UpdateCounter counts. QuestAndAchievement is explicitly 0, so it is also
    /// the value of a _type that was never assigned.
    /// </summary>
    public enum eCounterType
    {
        QuestAndAchievement = 0,
        Quest,
        Achievement,
        AllianceRequests,
        PlayersFreeSkills,
        PvPTournament,
        ChatAllianceMsg
    }


    /// <summary>
    /// Showing or hiding this GameObject is what shows or hides the badge. Label.text is written
    /// only for a positive count, so when the count drops to zero the label keeps its last text.
    /// </summary>
    public SelravexUISprite Back;
    public SelravexUILabel Label;

    /// <summary>
    /// Set only through Type, which has no getter, and read on every recount.
    /// </summary>
    private eCounterType _type;
    public eCounterType Type
    {
        set
        {
            _type = value;
            // Recounts at once so the badge is right before any subscribed event fires.
            // UpdateCounter never reads its argument, so null is fine here.
            UpdateCounter(null);
        }
    }    

    public static NotificationCntr Create(Vector2 localPos, Transform parent, eCounterType type)
    {
        // Adds a child built from the prefab path under the parent's GameObject and takes its
        // NotificationCntr component.
        var n = SelravexUtils.AddChild<NotificationCntr>(parent.gameObject, GlobalVars.NotificationCntrPath);
        n.transform.localPosition = localPos;
        // Type is set after positioning, and its setter performs the first real count.
        n.Type = type;

        // CalculateNextDepth gives a depth above the widgets already under the parent. The badge's
        // depth is adjusted from that value so it draws over what it sits on.
        SelravexUtils.AdjustDepth(n.gameObject, NGUITools.CalculateNextDepth(parent.gameObject), true);

        return n;
    }

    private void OnEnable()
    {
        print("[NotificationCntr] OnEnable()");
        // On the first enable this can run inside Create, before Type is assigned, so it counts as
        // QuestAndAchievement; the Type setter then recounts. Later re-enables refresh from
        // current state, which covers changes made without any subscribed event.
        UpdateCounter(null);
    }

    /// <summary>
    /// A coroutine, so the reparenting below can wait one frame.
    /// </summary>
    private IEnumerator Start()
    {
        // Every badge listens to the whole list, whatever its type. Each of these events triggers
        // a full recount for this badge's own type only.
        EventManager.Instance.addEventListener(InGameEvent.QUEST_UPDATE, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.QUESTS_RESET, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.QUEST_CLAIM_REWARD, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_ADDED, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_REMOVED, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_SKILLS_SAVED, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END_WITHOUT_COOLDOWN, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_SOLD, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_HEALING_END, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.PVP_TOURNAMENTS_SECTION_OPEN, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.CHAT_MESSAGE_RECIEVED, UpdateCounter);
        EventManager.Instance.addEventListener(InGameEvent.CHAT_MESSAGE_UPDATE, UpdateCounter);
        
        // Searches this object and its ancestors. A badge created outside any table skips the
        // reparenting.
        var t = transform.GetComponentInParent<UITable>();
        if (t != null)
        {
            // The move is delayed by one frame. SetParent with worldPositionStays true keeps the
            // badge at the same place on screen as it leaves the table, and Reposition then lays
            // out the table without it.
            yield return null;
            transform.SetParent(t.transform.parent, true);
            t.Reposition();
        }
    }

    private void OnDestroy()
    {
        // This list must mirror Start's. Any event added there must also be removed here, or
        // EventManager keeps a delegate to this destroyed component.
        EventManager.Instance.removeEventListener(InGameEvent.QUEST_UPDATE, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.QUESTS_RESET, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.QUEST_CLAIM_REWARD, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_ADDED, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_REMOVED, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SKILLS_SAVED, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END_WITHOUT_COOLDOWN, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SOLD, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_HEALING_END, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.PVP_TOURNAMENTS_SECTION_OPEN, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.CHAT_MESSAGE_RECIEVED, UpdateCounter);
        EventManager.Instance.removeEventListener(InGameEvent.CHAT_MESSAGE_UPDATE, UpdateCounter);
    }

    /// <summary>
    /// Recomputes the count for _type from global game state. A positive count shows Back and
    /// writes the number; zero hides Back. Every enum value has its own case.
    /// </summary>
    private void UpdateCounter(CallEventArgs arg)
    {
        int dailyCount = 0;
        int achievCount = 0;

        // Quest lists are walked only for the three quest types. Every other type leaves both
        // counters at 0.
        if (_type == eCounterType.QuestAndAchievement
            || _type == eCounterType.Quest
            || _type == eCounterType.Achievement)
        {
            // A null list counts as zero completed quests.
            if (Globals.Instance.State.Quests.ActiveDailyQuests != null)
            {
                foreach (Quest q in Globals.Instance.State.Quests.ActiveDailyQuests)
                {
                    if (q.Completed)
                    {
                        dailyCount++;
                    }
                }
            }

            if (Globals.Instance.State.Quests.ActiveAchievementQuests != null)
            {
                foreach (Quest q in Globals.Instance.State.Quests.ActiveAchievementQuests)
                {
                    if (q.Completed)
                    {
                        achievCount++;
                    }
                }
            }
        }

        switch (_type)
        {
            case eCounterType.QuestAndAchievement:
            {
                // For example, 2 completed daily quests and 1 completed achievement quest show
                // "3".
                int allQuestsCount = dailyCount + achievCount;
                if (allQuestsCount > 0)
                {
                    Back.gameObject.SetActive(true);
                    Label.text = allQuestsCount.ToString();
                }
                else
                {
                    Back.gameObject.SetActive(false);
                }
            }
            break;

            case eCounterType.Quest:
            {
                if (dailyCount > 0)
                {
                    Back.gameObject.SetActive(true);
                    Label.text = dailyCount.ToString();
                }
                else
                {
                    Back.gameObject.SetActive(false);
                }
            }
            break;

            case eCounterType.Achievement:
            {
                if (achievCount > 0)
                {
                    Back.gameObject.SetActive(true);
                    Label.text = achievCount.ToString();
                }
                else
                {
                    Back.gameObject.SetActive(false);
                }
            }
            break;

            case eCounterType.AllianceRequests:
            {
                // Each entry in the local alliance's Anticipants collection counts as one request.
                int count = Globals.Instance.State.Alliance.Local.Anticipants.Count;
                if (count > 0)
                {
                    Back.gameObject.SetActive(true);
                    Label.text = count.ToString();
                }
                else
                {
                    Back.gameObject.SetActive(false);
                }
            } break;

            case eCounterType.PvPTournament:
            {
                // The count comes straight from the tournament notification manager.
                int count = PVPTournamentNotificationManager.Instance.CountOpenSectionToNotification;
                if (count > 0)
                {
                    Back.gameObject.SetActive(true);
                    Label.text = count.ToString();
                }
                else
                {
                    Back.gameObject.SetActive(false);
                }
            } break;

            case eCounterType.PlayersFreeSkills:
            {
                int count = 0;
                // Counts players, not points. Three players with 5, 0 and 2 skill points show "2".
                foreach (Player p in Globals.Instance.State.Team.TeamList) {
                    if (p.SkillPoints > 0) count++;
                }
                
                if (count > 0)
                {
                    Back.gameObject.SetActive(true);
                    Label.text = count.ToString();
                }
                else
                {
                    Back.gameObject.SetActive(false);
                }
            } break;

            case eCounterType.ChatAllianceMsg:
            {
                int TotalMsgCount = ChatController.Instance.TotalMsgCount;
                if (TotalMsgCount > 0)
                {
                    Back.gameObject.SetActive(true);
                    // The display is capped: 100 or more shows "99+", and 99 shows "99".
                    if (TotalMsgCount > 99) {
                        Label.text = "99+";
                    } else {
                        Label.text = TotalMsgCount.ToString();
                    }
                }
                else
                {
                    Back.gameObject.SetActive(false);
                }
            } break;
        }
    }
}
