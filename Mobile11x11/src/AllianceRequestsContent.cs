/*
 * Keeps a grid of AllianceUserCell rows in step with the local alliance's join requests and shows
 * the member count against the level's cap. After Init, UpdateData rebuilds the rows from State
 * each time the object is enabled. While it is enabled, event handlers add or remove single rows
 * and refresh the counts. _cells mirrors the grid's children so handlers can find a row by player
 * and set every accept button.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Selravex;
using Selravex.UI;
using Mobile11x11;
public class AllianceRequestsContent : MonoBehaviour
{
    [SerializeField]
    private UIGrid _grid;
    [SerializeField]
    private SelravexUIScrollView _scroll;
    [SerializeField]
    private SelravexUILabel _membersCount;
    [SerializeField]
    private SelravexUILabel _noRequests;
    [SerializeField]
    private DialogButtonCreator _adsButtonCreator;
    /// <summary>
    /// Cells now in the grid, newest request first. UpdateData clears and refills it, and the event
    /// handlers add or remove single entries.
    /// </summary>
    private List<AllianceUserCell> _cells = new List<AllianceUserCell>();
    /// <summary>
    /// Set by Init. Until then OnEnable only subscribes and leaves the grid untouched.
    /// </summary>
    private bool _isInited = false;
    private void OnEnable()
    {
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_ADDED, OnRequestAdded);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_REMOVED, OnRequestRemoved);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_MEMBER_ADDED, UpdateMembersCount);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_MEMBER_REMOVED, UpdateMembersCount);
        if (_isInited)
        {
            UpdateData();
        }
    }
    private void OnDisable()
    {
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_ADDED, OnRequestAdded);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_ANTICIPANT_REMOVED, OnRequestRemoved);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_MEMBER_ADDED, UpdateMembersCount);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_MEMBER_REMOVED, UpdateMembersCount);
    }
    private void OnRequestAdded(ExtentionBehaviour.CallEventArgs arg)
    {
        var cell = SelravexUtils.AddChild<AllianceUserCell>(_grid.gameObject, GlobalVars.AllianceUserCellPath);
        // New requests go to the top, matching the newest-first order that UpdateData builds.
        cell.transform.SetAsFirstSibling();
        cell.Data = (CommonUserInfo)arg.Content;
        _cells.Add(cell);
        _grid.Reposition();
        // Content taller than the view keeps its scroll offset clamped; content that fits snaps
        // back to the start.
        if (_scroll.shouldMoveVertically)
        {
            _scroll.UpdatePosition();
        }
        else
        {
            _scroll.ResetPosition();
        }
        UpdateRequestsCount();
    }
    private void OnRequestRemoved(ExtentionBehaviour.CallEventArgs arg)
    {
        var info = (CommonUserInfo)arg.Content;
        // Matches the row by PlayerId, since the event carries its own info object rather than the
        // row's.
        var cell = _cells.Find(c => c.Data.PlayerId == info.PlayerId);
        // Detaching before Destroy takes the row out of the grid at once, because Unity's Destroy
        // only takes effect at the end of the frame. This lets Reposition lay out the remaining
        // rows without a gap.
        cell.transform.parent = null;
        Destroy(cell.gameObject);
        _cells.Remove(cell);
        _grid.Reposition();
        if (_scroll.shouldMoveVertically)
        {
            _scroll.UpdatePosition();
        }
        else
        {
            _scroll.ResetPosition();
        }
        UpdateRequestsCount();
    }
    public void Init()
    {
        _isInited = true;
        if (gameObject.activeSelf)
        {
            UpdateData();
        }
    }
    private void UpdateData()
    {
        _cells.Clear();
        var updRequired = false;
        var grid = _grid.transform;
        // Destroy is deferred, so the loop detaches the same child right after it. Detaching is
        // what lowers childCount and lets the loop end.
        while (grid.childCount > Globals.Instance.State.Alliance.Local.Anticipants.Count)
        {
            Destroy(grid.GetChild(0).gameObject);
            grid.GetChild(0).parent = null;
            updRequired = true;
        }
        while (grid.childCount < Globals.Instance.State.Alliance.Local.Anticipants.Count)
        {
            SelravexUtils.AddChild<AllianceUserCell>(_grid.gameObject, GlobalVars.AllianceUserCellPath);
            updRequired = true;
        }
        AllianceUserCell allianceUserCell;
        for (int i = 0; i < grid.childCount; i++)
        {
            allianceUserCell = grid.GetChild(i).GetComponent<AllianceUserCell>();
            // Rows run in reverse list order. With 3 requests, child 0 shows Anticipants[2], child
            // 1 shows [1] and child 2 shows [0], so the last request added is on top.
            allianceUserCell.Data = Globals.Instance.State.Alliance.Local.Anticipants[Globals.Instance.State.Alliance.Local.Anticipants.Count - (i + 1)];
            _cells.Add(allianceUserCell);
        }
        // Layout is redone only when rows were added or removed; reused rows keep their positions.
        if (updRequired)
        {
            _grid.Reposition();
        }
        if (_scroll.shouldMoveVertically)
        {
            _scroll.UpdatePosition();
        }
        else
        {
            _scroll.ResetPosition();
        }
        UpdateMembersCount();
        UpdateRequestsCount();
    }
    private void UpdateMembersCount(ExtentionBehaviour.CallEventArgs arg = null)
    {
        // For example, if MaxMembers gives 20 for the current level and there are 20 members,
        // every accept button is disabled and the label reads "20/20".
        var maxAmount = Globals.Instance.Parms.AllianceParam.MaxMembers(Globals.Instance.State.Alliance.Local.Level);
        bool allowAccept = Globals.Instance.State.Alliance.Local.Members.Count < maxAmount;
        foreach (var cell in _cells)
        {
            cell.AcceptButton.ButtonEnabled = allowAccept;
        }
        _membersCount.text = Globals.Instance.State.Alliance.Local.Members.Count + "/" + maxAmount;
        // Re-anchors the label's parent because the text width may have changed.
        Utils.UpdateAnchors(_membersCount.parent.gameObject);
    }
    public void UpdateRequestsCount()
    {
        if (Globals.Instance.State.Alliance.Local.Anticipants.Count > 0)
        {
            _noRequests.gameObject.SetActive(false);
        }
        else
        {
            _noRequests.gameObject.SetActive(true);
        }
    }
    public void OnAdsClick()
    {
        // The ads dialog opens only while the alliance has ad uses left. Otherwise a message says
        // the limit is reached.
        if (Globals.Instance.State.Alliance.Local.AdsInfo.Left > 0)
        {
            AdsDialog.Show();
        }
        else
        {
            Utils.ShowMessageDialog(string.Empty, "alliance_ads_count_exceed");
        }
    }
}
