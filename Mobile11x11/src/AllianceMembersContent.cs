/*
 * Keeps a grid of member cells for the player's alliance in step with its member list, both on a
 * full rebuild and on single add or remove events. Init marks the content ready and rebuilds at
 * once if the object is active; otherwise OnEnable rebuilds on the next activation. Event
 * listeners exist only while the object is enabled. _cells mirrors the grid's children so a
 * removal can find its cell by player ID.
 */
using UnityEngine;
using Selravex;
using Mobile11x11;
using System.Collections.Generic;

public class AllianceMembersContent : MonoBehaviour
{
    [SerializeField]
    private UIGrid _grid;
    [SerializeField]
    private SelravexUIScrollView _scroll;
    private List<AllianceUserCell> _cells = new List<AllianceUserCell>();

    private bool _isInited = false;

    private void OnEnable()
    {
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_MEMBER_ADDED, OnMemberAdded);
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_MEMBER_REMOVED, OnMemberRemoved);
        
        // Before Init there is no rebuild, so activation alone never reads the member list.
        if (_isInited)
        {
            UpdateData();
        }
    }

    private void OnDisable()
    {
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_MEMBER_ADDED, OnMemberAdded);
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_MEMBER_REMOVED, OnMemberRemoved);
    }

    private void OnMemberAdded(ExtentionBehaviour.CallEventArgs arg)
    {
        AllianceUserCell newCell = _grid.gameObject.AddChild<AllianceUserCell>(GlobalVars.AllianceUserCellPath);
        newCell.Data = (CommonUserInfo)arg.Content;
        _cells.Add(newCell);
        _grid.Reposition();
        // When the content fits the view there is nothing to scroll, so the view is reset to its
        // start; otherwise its position is updated for the new content size.
        if (_scroll.shouldMoveVertically)
        {
            _scroll.UpdatePosition();
        }
        else
        {
            _scroll.ResetPosition();
        }
    }

    private void OnMemberRemoved(ExtentionBehaviour.CallEventArgs arg)
    {
        CommonUserInfo info = (CommonUserInfo)arg.Content;
        AllianceUserCell cell = _cells.Find(c => c.Data.PlayerId == info.PlayerId);
        Object.Destroy(cell.gameObject);
        // Destroy is deferred to the end of the frame, so the cell is detached now to keep the
        // following Reposition from laying it out.
        cell.transform.parent = null;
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
        bool isDirty = false;
        Transform cnt = _grid.transform;
        // Each pass removes the first child and detaches it, so childCount drops at once; the
        // deferred Destroy alone would leave the count unchanged. Example: 6 children and 4
        // members means two cells are removed.
        while (cnt.childCount > Globals.Instance.State.Alliance.Local.Members.Count)
        {
            Object.Destroy(cnt.GetChild(0).gameObject);
            cnt.GetChild(0).parent = null;
            isDirty = true;
        }
        while (cnt.childCount < Globals.Instance.State.Alliance.Local.Members.Count)
        {
            _grid.gameObject.AddChild<AllianceUserCell>(GlobalVars.AllianceUserCellPath);
            isDirty = true;
        }
        // Cells are rebound in child order to Members order, so cell k shows member k.
        for (int k = 0; k < cnt.childCount; k++)
        {
            AllianceUserCell cell = cnt.GetChild(k).GetComponent<AllianceUserCell>();
            cell.Data = Globals.Instance.State.Alliance.Local.Members[k];
            _cells.Add(cell);
        }
        if (isDirty)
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
    }
}
