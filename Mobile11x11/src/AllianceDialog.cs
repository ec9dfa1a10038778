/*
 * Builds the alliance window as a tabbed dialog whose tabs depend on the player's alliance role:
 * every role gets the profile tab, moderators also get requests, and admins and owners get
 * requests, members and settings. Awake creates the tabs and then either asks for alliance info
 * and waits for the reply event, or, if info was already requested, calls the same handler at
 * once. The role checks in Awake and OnAllianceInfoReceived must match, because only the tabs
 * created for a role are initialized. The dialog destroys itself when the player is kicked,
 * leaves, or has their role changed.
 */
using UnityEngine;
using System.IO;
using Selravex;
using Mobile11x11;

public class AllianceDialog : MainTabsDialog
{
    AllianceProfileContent      _allianceProfileContent;
    AllianceSettingsContent     _allianceSettingsContent;
    AllianceRequestsContent     _allianceRequestsContent;
    AllianceMembersContent      _allianceMembersContent;

    public static void Show()
    {
        SelravexUIRoot.Instance.Mount("alliance_dialog");
    }

    protected override void Awake()
    {
        base.Awake();
        
        AllianceManager manager = Globals.Instance.State.Alliance;

        // Fewer tabs get wider buttons: 350 for the four admin and owner tabs, 600 for the two
        // moderator tabs. Other roles leave the inherited width unchanged.
        if (manager.Role == eAllianceRoles.E_ADMIN || manager.Role == eAllianceRoles.E_OWNER)
        {
            TabButtonWidth = 350;
        }
        else if (manager.Role == eAllianceRoles.E_MODERATOR)
        {
            TabButtonWidth = 600;
        }

        CreateDialog();
        _allianceProfileContent = AddTabsContent<AllianceProfileContent>(GlobalVars.AllianceProfileContentPath, "alliance_profile", null);
        if (manager.Role == eAllianceRoles.E_ADMIN || manager.Role == eAllianceRoles.E_OWNER)
        {
            _allianceRequestsContent = AddTabsContent<AllianceRequestsContent>(GlobalVars.AllianceRequestsContentPath, "alliance_requests", null);
            _allianceMembersContent = AddTabsContent<AllianceMembersContent>(GlobalVars.AllianceMembersContentPath, "alliance_members", null);
            _allianceSettingsContent = AddTabsContent<AllianceSettingsContent>(GlobalVars.AllianceSettingsContentPath, "alliance_settings", null);
            _allianceSettingsContent.dialog = this;
        }
        else if(manager.Role == eAllianceRoles.E_MODERATOR)
        {
            _allianceRequestsContent = AddTabsContent<AllianceRequestsContent>(GlobalVars.AllianceRequestsContentPath, "alliance_requests", null);
        }

        SetContentPad(12, 12, 40, 15);

        if (!manager.IsInfoRequested)
        {
            // Content stays invisible behind the preloader until OnAllianceInfoReceived sets alpha
            // back to 1.
            dlgScript.ContentPanel.alpha = 0.0f;
            ShowContentPreloader();
            manager.RequestLocalAllianceInfo();
            EventManager.Instance.addEventListener(InGameEvent.SFS_LOCAL_ALLIANCE_INFO_WAS_RECIEVED, OnAllianceInfoReceived);
        }
        else
        {
            OnAllianceInfoReceived(null);
        }

        // A role change closes the dialog rather than rebuilding it, since the tab set is fixed
        // once in Awake.
        EventManager.Instance.addEventListener(new []
        {
            InGameEvent.UI_YOU_WAS_KICKED_FROM_ALLIANCE,
            InGameEvent.UI_YOU_LEAVE_ALLIANCE,
            InGameEvent.SFS_MY_ALLIANCE_ROLE_UPDATED_EVENT,
        }, HideDialog);
    }

    private void OnAllianceInfoReceived(ExtentionBehaviour.CallEventArgs args)
    {
        AllianceManager manager = Globals.Instance.State.Alliance;
        if (manager.Role == eAllianceRoles.E_ADMIN || manager.Role == eAllianceRoles.E_OWNER)
        {
            _allianceSettingsContent.Init();
            _allianceMembersContent.Init();
            _allianceRequestsContent.Init();
            _allianceProfileContent.Init(true);
            AddCounter();
        }
        else if (manager.Role == eAllianceRoles.E_MODERATOR)
        {
            _allianceProfileContent.Init(true);
            _allianceRequestsContent.Init(); 
            AddCounter();
        }
        else
        {
            _allianceProfileContent.Init(true);
        }
        HideContentPreloader();
        dlgScript.ContentPanel.alpha = 1;
    }

    private void AddCounter()
    {
        // Index 1 is the requests tab, which is added second for moderators as well as admins and
        // owners. With a tab width of 350 the counter sits at x = 325.
        NotificationCntr.Create(new Vector2(TabButtonWidth - 25.0f, 140.0f), tabButtons[1].transform,
                NotificationCntr.eCounterType.AllianceRequests);
    }

    protected override void OnDestroy()
    {
        // Each listener added in Awake is removed here with the same handler reference it was
        // added with.
        EventManager.Instance.removeEventListener(InGameEvent.SFS_LOCAL_ALLIANCE_INFO_WAS_RECIEVED, OnAllianceInfoReceived);
        EventManager.Instance.removeEventListener(InGameEvent.UI_YOU_WAS_KICKED_FROM_ALLIANCE, HideDialog);
        EventManager.Instance.removeEventListener(InGameEvent.UI_YOU_LEAVE_ALLIANCE, HideDialog);
        EventManager.Instance.removeEventListener(InGameEvent.SFS_MY_ALLIANCE_ROLE_UPDATED_EVENT, HideDialog);
        base.OnDestroy();
    }

    private void HideDialog(ExtentionBehaviour.CallEventArgs args)
    {
        DestroyDialogNow();                
    }
}
