/*
 * Shows one alliance's profile, with emblem, flag, title, level progress, points and motto, plus a
 * member ranking table sorted by rating for all time, today, yesterday or last season. Init picks
 * the local or remote alliance data, and UpdateInfo and UpdateMembers redraw from it, either
 * immediately when active or on the next OnEnable. Membership and update events redraw only while
 * the shown alliance is the player's own. Joining works by request and reply: JoinToAlliance
 * registers four outcome listeners, and the first outcome handler to run removes all four, as does
 * disabling the object.
 */
using UnityEngine;
using System.Collections;
using Selravex.UI;
using Selravex;
using Mobile11x11;
using System.Collections.Generic;
using System.Linq;


public class AllianceProfileContent : MonoBehaviour
{
    /// <summary>
    /// Width limit passed to the title's ellipsis clamp.
    /// </summary>
    private const int MaxAllianceNameWidth = 890;
    /// <summary>
    /// Each filter selects both a member comparer in OnTabSelect and the rating field that
    /// UpdateMembers shows.
    /// </summary>
    private enum Filters
    {
        All,
        Today,
        Yesterday,
        LastSeason,
    }

    [SerializeField]
    private GameObject _info;

    [SerializeField]
    private Flag _flag;
    [SerializeField]
    private SelravexUILabel _title;
    [SerializeField]
    private SelravexUILabel _level;
    [SerializeField]
    private SelravexUILabel _members;
    [SerializeField]
    private SelravexUILabel _rating;

    [SerializeField]
    private DialogButtonCreator _action;
    private DialogButton _actionButton;

    [SerializeField]
    private GameObject _needMgrLevel;
    [SerializeField]
    private SelravexUILabel _mgrLevel;

    [SerializeField]
    private SelravexUILabel _allianceFull;

    [SerializeField]
    private UIGrid _grid;
    [SerializeField]
    private SelravexUIScrollView _scroll;
    [SerializeField]
    private TabFilter _tableFilter;
    [SerializeField]
    private SelravexUILabel _barCount;
    [SerializeField]
    private SelravexUILabel _playerUPCount;
    [SerializeField]
    private ProgressBar _levelProgressBar;
    [SerializeField]
    private SelravexUILabel _allianceMotto;
    [SerializeField]
    private GameObject _LeaveButton;
    [SerializeField]
    private GameObject _allianceBottomContent;
    [SerializeField]
    private GameObject _UnionPointsConteiner;
    [SerializeField]
    private DialogButtonCreator _JoinButtonAction;
    private DialogButton _JoinButton;
    private AllianceLogo _logo;
    


    private AllianceInfo _data;

    private bool _isInited = false;

    /// <summary>
    /// Sort order for the table, kept in step with _currentFilter by OnTabSelect. Both start at
    /// All, because Awake creates the all-days comparer and the enum field defaults to its first
    /// member.
    /// </summary>
    private Comparer<CommonUserInfo> _comparDelegat;
    private Filters _currentFilter;

    /// <summary>
    /// Read once in Awake. It stays 0 when there is no guild house building, which makes UpdateInfo
    /// gray out the join button.
    /// </summary>
    private int guildHouseLevel = 0;

    private void Awake()
    {
        _actionButton = _action.CreateButton();
        _JoinButton = _JoinButtonAction.CreateButton();
        _JoinButton.gameObject.SetActive(false);
        _logo = _info.AddChild<AllianceLogo>(GlobalVars.AllianceLogoPath);
        _logo.BgType = AllianceLogo.BackgroundType.Square;
        _logo.SetSize(256);
        _logo.transform.localPosition = new Vector3(-693, 3);

        // All is the only button created selected, which matches the initial comparer and filter.
        _tableFilter.AddButton(Filters.All, true, "alliance_filter_all");
        _tableFilter.AddButton(Filters.Today, false, "alliance_filter_today");
        _tableFilter.AddButton(Filters.Yesterday, false, "alliance_filter_yesterday");
        _tableFilter.AddButton(Filters.LastSeason, false, "alliance_filter_last_season");
        _tableFilter.OnButtonSelected = OnTabSelect;

        _comparDelegat = new CommonUserInfo.ComparByAllDays();


        Building globalHouse = Globals.Instance.State.GetBuilding(eBuildingType.GUILD_HOUSE);
        if (globalHouse != null)
		{
            guildHouseLevel = (int)globalHouse.Current.Level;
        }
	}

    private void OnDestroy()
    {
        
    }

    private void OnEnable()
    {
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_MEMBER_ADDED, OnMemberAdded);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_MEMBER_REMOVED, OnMemberRemoved);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_UPDATED, OnAllianceUpdated);
        // Level changes and general updates share one handler, which refreshes only the header and
        // not the member table.
        EventManager.Instance.addEventListener(InGameEvent.ALLIANCE_LEVEL_UPDATE_EVENT, OnAllianceUpdated);

        if (_isInited)
        {
            UpdateInfo();
            UpdateMembers();
        }
    }

    private void OnDisable()
    {
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_MEMBER_ADDED, OnMemberAdded);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_MEMBER_REMOVED, OnMemberRemoved);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_UPDATED, OnAllianceUpdated);
        EventManager.Instance.removeEventListener(InGameEvent.ALLIANCE_LEVEL_UPDATE_EVENT, OnAllianceUpdated);
        // Also drops any pending join-outcome listeners, so a reply that arrives while the object
        // is hidden is not handled here.
        RemoveEvents();
    }

    private void OnMemberAdded(ExtentionBehaviour.CallEventArgs arg)
    {
        // Refreshes only when the shown alliance is the player's own; a remote profile is left as
        // it was.
        if (_isInited && Globals.Instance.State.Alliance.Local.ID == _data.ID)
        {
            UpdateInfo();
            UpdateMembers();
        }
    }

    private void OnMemberRemoved(ExtentionBehaviour.CallEventArgs arg)
    {
        if (_isInited && Globals.Instance.State.Alliance.Local.ID == _data.ID) 
        {
            UpdateInfo();
            UpdateMembers();
        }
    }

    private void OnAllianceUpdated(ExtentionBehaviour.CallEventArgs arg)
    {
        if (_isInited && Globals.Instance.State.Alliance.Local.ID == _data.ID) 
        {
            UpdateInfo();
        }
    }

    public void Init(bool local = true)
    {
        _isInited = true;
        // true selects the player's own alliance; false selects the Remote alliance held by the
        // manager.
        _data = local ? Globals.Instance.State.Alliance.Local : Globals.Instance.State.Alliance.Remote;
        if (gameObject.activeSelf)
        {
            UpdateInfo();
            UpdateMembers();
        }
    }

    private void UpdateMembers()
    {
        bool isDirty = false;
        Transform cnt = _grid.transform;
        // Deferred Destroy leaves childCount unchanged during the loop, so cnt.childCount - i
        // walks back over the surplus tail. Example: 7 rows and 5 members gives diff 2, so rows 6
        // and 5 are destroyed, and the binding loop below only touches rows 0 to 4.
        int diff = cnt.childCount - _data.Members.Count;
        if (diff > 0)
        {
            for (int i = 1; i <= diff; i++)
            {
                Object.Destroy(cnt.GetChild(cnt.childCount - i).gameObject);
            }
            isDirty = true;
        }
        else if (diff < 0)
        {
            for (int i = 0; i < Mathf.Abs(diff); i++)
            {
                _grid.gameObject.AddChild<AllianceProfileUserCell>(GlobalVars.AllianceProfileUserCellPath);
            }
            isDirty = true;
        }

        // Sorting a copy leaves _data.Members in its received order.
        List<CommonUserInfo> data = new List<CommonUserInfo>(_data.Members);
        data.Sort(_comparDelegat);


        UIWidget playerCell = null;
        for (int k = 0; k < data.Count; k++)
        {
            AllianceProfileUserCell cell = cnt.GetChild(k).GetComponent<AllianceProfileUserCell>();
            cell.Data = data[k];

            // Remembers the current user's row so the table can be scrolled to it.
            if (cell.Data.PlayerId == SFSllxll.Instance.UserData.UserID)
            {
                playerCell = cell.GetComponent<UISprite>();
            }

            // Copies the rating for the chosen period into Rating, so the cell shows it; the cell's
            // Data is its own copy, so the member object keeps its ratings.
            switch (_currentFilter)
            {
                case Filters.All:
                    cell.Data.Rating = data[k].Rating;
                    break;
                case Filters.Today:
                    cell.Data.Rating = data[k].RatingToday;
                    break;
                case Filters.Yesterday:
                    cell.Data.Rating = data[k].RatingYesterday;
                    break;
                case Filters.LastSeason:
                    cell.Data.Rating = data[k].RatingLastSeason;
                    break;
                default:
                    break;
            }

            cell.Refresh();
            // Index is the 1-based rank in the sorted order.
            cell.Index = k + 1;

        }
        if (isDirty)
        {
            _grid.Reposition();
        }
        // If the table fits the view, it is reset to the top and the auto-scroll below is skipped.
        if (_scroll.shouldMoveVertically)
        {
            _scroll.UpdatePosition();
        }
        else
        {
            _scroll.ResetPosition();
            return;
        }

        // When the current user has no row, the first row becomes the scroll target.
        if (playerCell == null && cnt.childCount > 0)
        {
            playerCell = cnt.GetChild(0).GetComponent<UISprite>();
        }
        StartCoroutine(ScrollTableIfNeeded(playerCell));
    }

    /// <summary>
    /// Switches between the full layout for a member and a compact layout for visitors and pending
    /// applicants. The scroll panel's anchors grow or shrink to match the space that the shown or
    /// hidden parts take.
    /// </summary>
    private void EnabelFullInfo(bool enabel)
    {
        _allianceBottomContent.SetActive(enabel);
        _tableFilter.gameObject.SetActive(enabel);
        _UnionPointsConteiner.SetActive(enabel);
        if (enabel)
        {
            _scroll.panel.bottomAnchor.absolute = 202;
            _scroll.panel.topAnchor.absolute = -430;
        }
        else
        {
            _scroll.panel.bottomAnchor.absolute = 2;
            _scroll.panel.topAnchor.absolute = -306;
        }

        // Anchors are refreshed at once so the panel and its parent take the new offsets this
        // frame.
        _scroll.panel.UpdateAnchors();
        _scroll.transform.parent.gameObject.UpdateAnchors();
    }

    private IEnumerator ScrollTableIfNeeded(UIWidget playerCell)
    {
        // Waits one frame so the grid Reposition and the anchor changes are applied before bounds
        // are measured.
        yield return null;
        
        if (playerCell == null)
        {
            Debug.LogWarning("playerCell == null   ScrollTableIfNeeded cansel!!!");
            yield break;
        }
       
        Vector3 newPos = _scroll.transform.localPosition;
        Bounds playerCellBounds = playerCell.CalculateBounds(_scroll.transform.parent.transform);
        // Row edges are the bounds centre plus or minus half the grid cell height, in the scroll
        // parent's space.
        float playerCellupperBorder = playerCellBounds.center.y + _grid.cellHeight * 0.5f;
        float playerCelllowerBorder = playerCellBounds.center.y - _grid.cellHeight * 0.5f;

        // GetSides returns left, top, right and bottom, so [1] and [3] are the top and bottom
        // edges, each pulled inward by the clip softness.
        Vector3[] screenBounds = _scroll.panel.GetSides(_scroll.transform.parent.transform);
        float scrollUpperBorder = screenBounds[1].y - _scroll.panel.clipSoftness.y;
        float scrollLowerBorder = screenBounds[3].y + _scroll.panel.clipSoftness.y;

        // Shifts the content just enough to bring the row inside the view. A row top at 320
        // against a view top at 300 moves the content by -20; a row already inside leaves newPos
        // unchanged.
        if (playerCellupperBorder > scrollUpperBorder)
        {
            newPos.y += scrollUpperBorder - playerCellupperBorder;
        }
        else if (playerCelllowerBorder < scrollLowerBorder)
        {
            newPos.y += scrollLowerBorder - playerCelllowerBorder;
        }

        SpringPanel.Begin(_scroll.gameObject, newPos, 10f);
    }

    private void UpdateInfo()
    {
        // The join, full and manager-level indicators start hidden on each redraw, and the
        // branches below turn on only the one that applies.
        _JoinButton.gameObject.SetActive(false);
        _logo.LogoType = _data.Emblem.Type;
        _logo.SetColor(0, _data.Emblem.BackgroundColor);
        _logo.SetColor(1, _data.Emblem.PrimaryColor);
        _logo.SetColor(2, _data.Emblem.SecondaryColor);

        _allianceFull.gameObject.SetActive(false);
        _needMgrLevel.gameObject.SetActive(false);

        _allianceMotto.text = AllianceSettingsContent.Wrap(_data.Motto);

        AllianceManager manager = Globals.Instance.State.Alliance;

        _UnionPointsConteiner.SetActive(false);

        if (manager.Local.ID == _data.ID)
        {
            // A pending applicant sees the alliance as their own but gets the compact layout and a
            // blue cancel_approve button instead of Leave.
            if (manager.Local.WaitingForApprove)
            {
                _LeaveButton.SetActive(false);
                _JoinButton.Type = ButtonType.DialogBlue;
                _JoinButton.Label.Alias = "cancel_approve";
                _JoinButton.gameObject.SetActive(true);
                EnabelFullInfo(false);
            }
            else
            {
                _UnionPointsConteiner.SetActive(true);
                _LeaveButton.SetActive(true);
                EnabelFullInfo(true);
                // The action button is disabled while the player is in a PvP tournament.
                _actionButton.ButtonEnabled = !Globals.Instance.State.PvPTournamentManager.IsInTournament;
            }

            // Checked after both branches, so an owner never gets the Leave button.
            if (Globals.Instance.State.Alliance.Role == eAllianceRoles.E_OWNER)
            {
                _LeaveButton.SetActive(false);
            }
        }
        else
        {
            _LeaveButton.SetActive(false);
            EnabelFullInfo(false);
            _mgrLevel.text = _data.MinManagerLevel.ToString();

            // For other alliances, capacity is checked first and then the minimum manager level;
            // the join button shows only if both checks pass.
            if (_data.Members.Count >= Globals.Instance.Parms.AllianceParam.MaxMembers(_data.Level))
            {
                _allianceFull.gameObject.SetActive(true);
            }
            else if (_data.MinManagerLevel > Globals.Instance.State.ManagerLevel)
            {
                _needMgrLevel.gameObject.SetActive(true);
                _mgrLevel.text = _data.MinManagerLevel.ToString();
            }
            else
            {
                _JoinButton.gameObject.SetActive(true);

                // With a guild house level below 1, the join button stays visible but grayed, and
                // clicking it shows the alliance_house_not_build message.
                if (guildHouseLevel < 1)
				{
                    _JoinButton.SetButtonGrayScale(true, OnButtonClickIfGuildHouseLevelLow);
                }
            }
        }

        _flag.CountryID = _data.CountryID;
        _title.ClampTextWithEllipsis(_data.Title, MaxAllianceNameWidth);
        _level.text = _data.Level.ToString();
        // Members are shown as current/maximum, where the maximum depends on the alliance level.
        _members.text = _data.Members.Count + "/" + Globals.Instance.Parms.AllianceParam.MaxMembers(_data.Level);
        _rating.text = _data.Points.ToString();
        _playerUPCount.text = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_UNION_POINTS).ToString();

        int maxPoints = Globals.Instance.Parms.AllianceParam.MaxPoints(_data.Level);
        // The bar runs from the previous level's threshold to this level's: at level 3 it spans
        // MaxPoints(2) to MaxPoints(3).
        _levelProgressBar.StartValue = Globals.Instance.Parms.AllianceParam.MaxPoints(_data.Level - 1);
        _levelProgressBar.EndValue = maxPoints;
        _levelProgressBar.CurrentValue = _data.Points;

        // A non-positive threshold for this level is treated as having no next level: the bar is
        // drawn full and only the points are shown.
        if (maxPoints > 0)
        {
            _barCount.text = string.Format("{0}/{1}", _data.Points, Globals.Instance.Parms.AllianceParam.MaxPoints(_data.Level));
        }
        else
        {
            _levelProgressBar.StartValue = 0;
            _levelProgressBar.EndValue = 1;
            _levelProgressBar.CurrentValue = 1f;
            _barCount.text = string.Format("{0}", _data.Points);
        }
    }

    public void JoinToAlliance()
    {
        AllianceManager manager = Globals.Instance.State.Alliance;
        // An inited local alliance means the player already belongs to an alliance or has applied
        // to one, so no request is sent and the message names that alliance.
        if (manager.Local.IsInited)
        {
            if (manager.Local.WaitingForApprove)
            {
                MessageDialog dialog = Utils.ShowMessageDialog(string.Empty, "alliance_already_waiting_approve");
                dialog.Label.Format(manager.Local.Title);
            }
            else
            {
                MessageDialog dialog = Utils.ShowMessageDialog(string.Empty, "alliance_already_join");
                dialog.Label.Format(manager.Local.Title);
            }

            return;
        }

        // Listeners for all four outcomes are registered before the request is sent.
        EventManager.Instance.addEventListener(InGameEvent.UI_YOU_WERE_ACCEPTED_TO_ALLIANCE, OnJoinSuccess);
        EventManager.Instance.addEventListener(InGameEvent.UI_YOU_WAITING_TO_APPROVE, OnWaitToApprove);
        EventManager.Instance.addEventListener(InGameEvent.UI_MAX_MEMBERS_LIMIT, OnJoinErrorFull);
        EventManager.Instance.addEventListener(InGameEvent.UI_PLAYER_ALREADY_IN_ALLIANCE, OnJoinErrorAlreadyInAlliance);
        Globals.Instance.State.Alliance.JoinToAlliance(_data.ID);
    }

    private void OnWaitToApprove(ExtentionBehaviour.CallEventArgs arg)
    {
        // Each outcome handler first removes all four listeners, so only one outcome is handled
        // per request.
        RemoveEvents();
        UIRoot11x11.MountingInProcess = false;
        MessageDialog dialog = Utils.ShowMessageDialog(string.Empty, "join_message_approve");
    }

    private void OnJoinSuccess(ExtentionBehaviour.CallEventArgs arg)
    {
        RemoveEvents();
        UIRoot11x11.MountingInProcess = false;
        MessageDialog dialog = Utils.ShowMessageDialog(string.Empty, "join_message");
        dialog.Label.Format(_data.Title);
        
        // Redraws the header so the new membership is shown.
        UpdateInfo();
    }

    private void OnJoinErrorFull(ExtentionBehaviour.CallEventArgs arg)
    {
        RemoveEvents();
        // Marks the cached alliance as full so the local data agrees with the member-limit reply.
        _data.MembersCount = Globals.Instance.Parms.AllianceParam.MaxMembers(_data.Level);
        Utils.ShowMessageDialog("error", "alliance_full");
    }

    private void OnJoinErrorAlreadyInAlliance(ExtentionBehaviour.CallEventArgs arg)
    {
        RemoveEvents();
        Utils.ShowMessageDialog("error", "user_already_in_alliance");
    }

    private void RemoveEvents()
    {
        EventManager.Instance.removeEventListener(InGameEvent.UI_YOU_WAITING_TO_APPROVE, OnWaitToApprove);
        EventManager.Instance.removeEventListener(InGameEvent.UI_YOU_WERE_ACCEPTED_TO_ALLIANCE, OnJoinSuccess);
        EventManager.Instance.removeEventListener(InGameEvent.UI_MAX_MEMBERS_LIMIT, OnJoinErrorFull);
        EventManager.Instance.removeEventListener(InGameEvent.UI_PLAYER_ALREADY_IN_ALLIANCE, OnJoinErrorAlreadyInAlliance);
    }

    public void LeaveFromAlliance()
    {
        AllianceManager manager = Globals.Instance.State.Alliance;
        // A member must confirm before leaving; a pending applicant calls LeaveFromAlliance
        // directly, with no confirmation dialog.
        if (manager.Local.WaitingForApprove == false)
        {
            Utils.ShowMessageDialogNotLocalized(_data.Title, Localization.Get("leave_alliance_msg").String, true, true, Localization.Get("leave_alliance").String.ToUpper(), 
                () => 
            {  
                Globals.Instance.State.Alliance.LeaveFromAlliance();
            });
        }
        else
        {
            Globals.Instance.State.Alliance.LeaveFromAlliance();
        }
    }
    
    public void OnPlayButton()
    {
        // Opens the match centre with the league state only when the PvP league is available and
        // IsPvPMulct is false; otherwise the state argument is null. The cast to object gives both
        // branches of the conditional a common type.
        GameManager.Instance.SetState(eGameState.E_MATCH_CENTRE, Globals.Instance.IsPvPLeagueAvailable() && !Globals.Instance.State.LeagueManager.IsPvPMulct ? eMCState.MC_LEAGUE_OPEN : (object)null);
    }

    public void OnLvlUpBtnClick()
    {
        Utils.ShowComingSoonDialog();
    }
    public void OnRatingBtnClick()
    {
        Utils.ShowComingSoonDialog();
    }

    public void OnTopButtonClick()
    {
        AllianceManager manager = Globals.Instance.State.Alliance;
        // On the player's own alliance this leaves without the confirmation dialog that
        // LeaveFromAlliance shows; on any other alliance it joins.
        if (manager.Local.IsInited && manager.Local.ID == _data.ID)
        {
            Globals.Instance.State.Alliance.LeaveFromAlliance();
        }
        else
        {
            JoinToAlliance();
        }
    }

    private void OnTabSelect(System.Enum param)
    {
        Filters filter = (Filters)param;
        // An unknown value keeps the previous comparer but still becomes the current filter.
        switch (filter)
        {
            case Filters.All:
                _comparDelegat = new CommonUserInfo.ComparByAllDays();
                break;
            case Filters.Today:
                _comparDelegat = new CommonUserInfo.ComparByToday();
                break;
            case Filters.Yesterday:
                _comparDelegat = new CommonUserInfo.ComparByYesterday();
                break;
            case Filters.LastSeason:
                _comparDelegat = new CommonUserInfo.ComparByLastSeason();
                break;
            default:
                break;
        }
        _currentFilter = filter;
        // Rebuilds the table with the new order and the matching rating column.
        UpdateMembers();
    }


    private void OnButtonClickIfGuildHouseLevelLow()
	{
        Utils.ShowMessageDialog(string.Empty, "alliance_house_not_build");
	}
}
