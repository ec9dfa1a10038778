/*
 * Shows a header for the user's team and the current match opponent, with each side's name, VIP
 * icon, top-11 skill and manager level, two sorted player tables and one shared filter.
 * ResetTeamData builds everything once. UpdateData afterwards refreshes only the player's skill
 * and both names and reorders the rows, unless the full build has not happened yet. A training-end
 * event feeds UpdateData, and OnDestroy removes that listener. Both entry points require
 * Globals.Instance.State.CurrentMatch.Opponent to be set.
 */
using Selravex.UI;
using UnityEngine;
using System;
using Mobile11x11;
using Library11x11;

public class BuilderOpponentInfo : MonoBehaviour
{
    // Fields
    [Header("Player")]
    public SelravexUILabel PlayerTeamName;
    public SelravexUISprite PlayerVip;
    public SelravexUILabel PlayerTop11;
    public SelravexUILabel PlayerLevel;

    [Header("Opponent")]
    public SelravexUILabel OpponentTeamName;
    public SelravexUISprite OpponentVip;
    public SelravexUILabel OpponentTop11;
    public SelravexUILabel OpponentLevel;

    [Header("Misc")]
    public PlayersGridFilter Filter;
    public MatchTeamTable PlayerTeamTable;
    public MatchTeamTable OpponentTeamTable;

    /// <summary>
    /// Stays true until ResetTeamData finishes; UpdateData uses it to choose between a full build
    /// and a light refresh.
    /// </summary>
    private bool needToInit = true;

    // Public methods
    public void ResetTeamData(Action updatePlayerPositions = null)
    {
        // While the object is inactive in the hierarchy nothing is built and needToInit stays
        // true, so the next active UpdateData does the full build.
        if (!gameObject.activeInHierarchy)
            return;

        // Assign player data
        PlayerTop11.text = Globals.Instance.State.Team.GetSkillOnField().ToString();
        InitVipLevel(PlayerVip, PlayerTeamName, Globals.Instance.State.VipRank.Level);
        InitManagerLevel(PlayerLevel, PlayerTeamName, Globals.Instance.State.ManagerLevel);

        // Assign opponent data
        OpponentTop11.text = Globals.Instance.State.CurrentMatch.OpponentTop11.ToString();
        InitVipLevel(OpponentVip, OpponentTeamName, Globals.Instance.State.CurrentMatch.Opponent.VipLevel);
        InitManagerLevel(OpponentLevel, OpponentTeamName, Globals.Instance.State.CurrentMatch.Opponent.ManagerLevel);

        UpdateTeamNames();

        // Tables are repositioned after the VIP and level widgets may have been hidden, so the
        // layout closes the gaps.
        foreach (UITable table in GetComponentsInChildren<UITable>())
        {
            table.Reposition();
        }

        PlayerList playerList = new PlayerList(Globals.Instance.State.Team.TeamList);
        // Rows are ordered by PlayerSort: on-field players first, then by Position, then by Level
        // descending.
        playerList.Sort(PlayerSort);
        PlayerTeamTable.TableType = MatchTeamTable.Type.Player;
        PlayerTeamTable.CreateTable(playerList);
        // Training end calls UpdateData, which refreshes the skill value and reorders rows without
        // rebuilding the tables.
        EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END, UpdateData);

        playerList = new PlayerList(Globals.Instance.State.CurrentMatch.Opponent.TeamList);
        playerList.Sort(PlayerSort);
        OpponentTeamTable.TableType = MatchTeamTable.Type.Opponent;
        OpponentTeamTable.CreateTable(playerList);

        // The filter callback applies the same filter type to both tables.
        Filter.Init(FilterGroup.Players, ApplyFilter);

        needToInit = false;
    }

    private void UpdateTeamNames()
    {
        Utils.UpdateAnchors(gameObject);
        Utils.ClampTextWithEllipsis(PlayerTeamName, Globals.Instance.State.Team.UIName);
        Utils.ClampTextWithEllipsis(OpponentTeamName, Globals.Instance.State.CurrentMatch.Opponent.UIName);
    }

    // Private methods
    private static void InitVipLevel(SelravexUISprite vipIcon, SelravexUILabel nameLabel, int vip)
    {
        // A positive VIP level becomes the sprite name, for example 3 gives sprite "3". Otherwise
        // the icon is hidden and the name label's left anchor moves to the icon's x position, so
        // the name takes the freed space.
        if (vip > 0)
        {
            vipIcon.spriteName = vip.ToString();
        }
        else
        {
            nameLabel.leftAnchor.absolute = Mathf.RoundToInt(vipIcon.transform.localPosition.x);
            vipIcon.gameObject.SetActive(false);
        }
    }

    private static void InitManagerLevel(SelravexUILabel label, SelravexUILabel nameLabel, int value)
    {
        // The match type comes from the replay record in replay view and from the current match
        // otherwise. The level number is shown only for PVP league or tournament matches with a
        // value above 0. In all other cases the name label's right anchor extends to the level
        // container's anchor and the container is hidden.
        var type = GameManager.Instance.CurrentState.state == eGameState.E_REPLAY_VIEW ? Globals.Instance.State.ReplayController.CurrentRecord.MatchType : Globals.Instance.State.CurrentMatch.Type;
        var hasLevelNumber = type == eMatchType.PVP_LEAGUE ||
                                    type == eMatchType.PVP_TOURNAMENT;
        if (value > 0 && hasLevelNumber)
        {
            label.text = value.ToString();
        }
        else
        {
            nameLabel.rightAnchor.absolute = label.parent.rightAnchor.absolute;
            label.parent.gameObject.SetActive(false);
        }
    }

    public void UpdateData(ExtentionBehaviour.CallEventArgs callEventArgs = null)
    {
        if (!gameObject.activeInHierarchy)
            return;

        if (needToInit)
        {
            ResetTeamData();
        }
        else
        {
            PlayerTop11.text = Globals.Instance.State.Team.GetSkillOnField().ToString();

            UpdateTeamNames();

            // Existing rows are reordered in place with the same ordering used when the tables
            // were created.
            PlayerTeamTable.CustomSort(RowSort);
            OpponentTeamTable.CustomSort(RowSort);
        }        
    }

    private void ApplyFilter(FilterType filterType)
    {
        PlayerTeamTable.ApplyFilter(filterType);
        OpponentTeamTable.ApplyFilter(filterType);
    }

    private int RowSort(BaseRow row1, BaseRow row2)
    {
        return PlayerSort((Player)row1.Data, (Player)row2.Data);
    }

    /// <summary>
    /// Orders on-field players (any position other than NONE_POSITION) before off-field players,
    /// then by lower Position first, then by higher Level first. For example, two on-field players
    /// at the same position with levels 10 and 7 give -1 for (10, 7), so level 10 comes first.
    /// </summary>
    private int PlayerSort(Player p1, Player p2)
    {
        // Sort on field
        if (p1.CurrentPositionOnField == Positions.NONE_POSITION && p2.CurrentPositionOnField != Positions.NONE_POSITION)
        {
            return 1;
        }

        if (p1.CurrentPositionOnField != Positions.NONE_POSITION && p2.CurrentPositionOnField == Positions.NONE_POSITION)
        {
            return -1;
        }

        // Sort by position
        if (p1.Position > p2.Position)
        {
            return 1;
        }

        if (p1.Position < p2.Position)
        {
            return -1;
        }

        // Sort by level
        if (p1.Level < p2.Level)
        {
            return 1;
        }

        if (p1.Level > p2.Level)
        {
            return -1;
        }

        return 0;
    }

    void OnDestroy()
    {
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END, UpdateData);
    }

    public void SetReadyToPVP()
    {
        // Only the player's table is affected.
        PlayerTeamTable.ReadyToPVP = true;
    }

    public void OnClickOpponent()
    {
        PvPPlayerProfileDialog.ShowProfile(Globals.Instance.State.CurrentMatch.Opponent);
    }

    public void OnClickPlayer()
    {
        // The player's own profile is opened by user ID, while the opponent's is opened from the
        // match opponent object.
        PvPPlayerProfileDialog.ShowProfile(SFSllxll.Instance.UserData.UserID);
    }
}
