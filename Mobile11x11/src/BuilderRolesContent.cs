/*
 * Edits set-piece takers in three grids of RolePlayerCell, one each for free kick, corner and
 * penalty. Awake creates one cell per grid slot. Init fills the cells once from either the saved
 * lists or the current-match lists and takes a snapshot that IsChanged compares against. Clicks
 * offer on-field players not already in that role. Removals, sales and invalid players clear
 * cells, and penalty cells are then compacted. OnSave writes back to the saved lists (and sends
 * them to the server) or to the current-match lists. The section stays dimmed and locked until the
 * "Base" building reaches level 2.
 */
using System.Collections.Generic;
using Library11x11;
using Mobile11x11;
using UnityEngine;

using Footballer = Library11x11.Footballer;
using Player = Mobile11x11.Player;

public class BuilderRolesContent : MonoBehaviour
{    
    private const int MinCellWitdth = 254;
    private const int ItemWitdth = 232;

    [SerializeField]
    private UIWidget thisContainer;

    [SerializeField]
    private Selravex.UI.SelravexUISprite _penaltyTitle;

    [SerializeField]
    private Selravex.UI.SelravexUILabel _roleTitelLable;

    [SerializeField]
    private Selravex.UI.SelravexUILabel _baseLockLable;

    [Header("Slots")]
    [SerializeField]
    private UIGrid _freeKickGrid;

    [SerializeField]
    private UIGrid _cornerGrid;

    [SerializeField]
    private UIGrid _penaltyGrid;

    /// <summary>
    /// Holds every cell in creation order (free kick, then corner, then penalty); IsChanged
    /// compares this order index by index with initialRoles.
    /// </summary>
    private readonly List<RolePlayerCell> cells = new List<RolePlayerCell>();

    private PlayerList _availablePlayers;
    private RolePlayerCell _currentCell;

    /// <summary>
    /// Snapshot of each cell's player, taken at Init and after a tactics save.
    /// </summary>
    private readonly List<Footballer> initialRoles = new List<Footballer>();

    /// <summary>
    /// Set once by Init; before that, CheckRoles does nothing and IsChanged returns false.
    /// </summary>
    private bool _inited;

    void Awake()
    {
        CreateCells(_freeKickGrid, FootballerRole.FreeKick);
        CreateCells(_cornerGrid, FootballerRole.Corner);
        CreateCells(_penaltyGrid, FootballerRole.Penalty);

        EventManager.Instance.addEventListener(InGameEvent.PLAYER_SOLD, OnPlayerSold);

        // Called here so cell widths are set before the first display.
        OnScreenResize();
    }

    void Start()
    {
        EventManager.Instance.addEventListener(InGameEvent.BUILDING_UPGRADE_END, CheckLock);
        // Runs now, then again on each building upgrade until the base reaches level 2, at which
        // point CheckLock stops listening.
        CheckLock();

        // The parent's collider is enabled only while locked, so this click handler fires only on
        // the locked section.
        UIEventListener.Get(thisContainer.transform.parent.gameObject).onClick += delegate (GameObject go) 
        {
            GoToBase();
        };
    }    

    void OnDestroy()
    {
        EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SOLD, OnPlayerSold);
        EventManager.Instance.removeEventListener(InGameEvent.BUILDING_UPGRADE_END, CheckLock);
        
        // Resets ChoosePlayerDialog's static filter so its next use starts unfiltered.
        ChoosePlayerDialog.FilterType = FilterType.eAll;
    }

    public void Init(eGameState builderType)
    {
        // Only the first call fills the cells; later calls are ignored even if they pass a
        // different builderType.
        if (!_inited)
        {
            List<Footballer> freeKickList = builderType == eGameState.E_TEAM_SUBSTITUTION
                                                ?
                                                    Globals.Instance.State.Team.CurrentMatchFreeKickList
                                                :
                                                    Globals.Instance.State.Team.FreeKickList;

            List<Footballer> cornerList = builderType == eGameState.E_TEAM_SUBSTITUTION
                                                ?
                                                    Globals.Instance.State.Team.CurrentMatchCornerList
                                                :
                                                    Globals.Instance.State.Team.CornerList;

            List<Footballer> penaltyList = builderType == eGameState.E_TEAM_SUBSTITUTION
                                                ?
                                                    Globals.Instance.State.Team.CurrentMatchPenaltyList
                                                :
                                                    Globals.Instance.State.Team.PenaltyList;

            InitCells(_freeKickGrid, freeKickList);
            InitCells(_cornerGrid, cornerList);
            InitCells(_penaltyGrid, penaltyList);

            _inited = true;

            // Players that are no longer valid are cleared before the snapshot, so those removals
            // do not count as changes.
            CheckRoles();
            ResetInitial();
        }
    }

    private void CreateCells(UIGrid grid, FootballerRole role)
    {
        // Creates maxPerLine cells, one per slot; each cell's Index is its slot position.
        for (var i = 0; i < grid.maxPerLine; ++i)
        {
            CreateCell(grid, role, i);
        }
    }

    private void CreateCell(UIGrid grid, FootballerRole role, int index)
    {
        var cell = Selravex.SelravexUtils.AddChild<RolePlayerCell>(grid.gameObject, GlobalVars.RolePlayerCellPath);
        cell.Role = role;
        cell.Index = index;

        UIEventListener.Get(cell.gameObject).onClick += OnPlayerClick;
        UIEventListener.Get(cell.CancelButton.gameObject).onClick += OnRemovePlayer;

        Selravex.SelravexUtils.AdjustDepth(cell.gameObject, 1);

        cells.Add(cell);
    }

    /// <summary>
    /// Assigns players by child order; slots beyond the list length are emptied. For example, 2
    /// players across 3 cells leaves the third cell null.
    /// </summary>
    private static void InitCells(UIGrid grid, List<Footballer> players)
    {
        var cells = grid.GetChildList();

        for (var i = 0; i < cells.Count; ++i)
        {
            var cell = cells[i].GetComponent<RolePlayerCell>();
            cell.Player = i < players.Count ? (Player) players[i] : null;
        }
    }

    // Public methods
    public void SetupPlayers()
    {
        // Includes only players on the field at a position other than NONE_POSITION and
        // BASE_POSITION. This must run before the first cell click, because OnPlayerClick iterates
        // _availablePlayers.
        _availablePlayers = new PlayerList();

        foreach (var player in Globals.Instance.State.Team.TeamList)
        {
            if (player.CurrentPositionOnField != Positions.NONE_POSITION &&
                player.CurrentPositionOnField != Positions.BASE_POSITION)
            {
                _availablePlayers.Add(player);
            }
        }
    }

    public void CheckRoles()
    {
        if (!_inited)
        {
            return;
        }

        // Update all cells
        var needSavePenalty = false;
        foreach (RolePlayerCell cell in cells)
        {
            // CheckRole rejects null, so an empty penalty cell also sets needSavePenalty.
            if (!CheckRole(cell.Player))
            {
                cell.Player = null;

                if (cell.Role == FootballerRole.Penalty)
                {
                    needSavePenalty = true;
                }
            }
        }

        // Save penalty list after clearing
        if (needSavePenalty)
        {
            // Compacts the penalty slots. For example, [A, empty, C] becomes [A, C, empty].
            UpdatePenaltyCells();
        }
    }

    /// <summary>
    /// A player is valid when on the field, not at BASE_POSITION, and CanBeOnField returns true.
    /// </summary>
    private static bool CheckRole(Player player)
    {
        return player != null && player.CurrentPositionOnField != Positions.NONE_POSITION &&
               player.CurrentPositionOnField != Positions.BASE_POSITION && player.CanBeOnField();
    }

    private void OnPlayerClick(GameObject go)
    {
        _currentCell = go.GetComponent<RolePlayerCell>();

        // Get players already assigned to roles
        var players = cells.FindAll(cell => cell.Role == _currentCell.Role).ConvertAll(cell => cell.Player);

        // Create a list of players excluding those already assigned
        var availableForChoose = new PlayerList();

        foreach (Player player in _availablePlayers)
        {
            if (!players.Contains(player))
            {
                availableForChoose.Add(player);
            }
        }

        // Show dialog
        ChoosePlayerDialog.Show(availableForChoose, OnSelectPlayer, _currentCell.Role);
    }

    private void OnSelectPlayer(Player player)
    {
        _currentCell.Player = player;
        
        // Only penalty cells are compacted; free kick and corner cells keep their slot positions,
        // because GetFootballers keeps that order including gaps.
        if (_currentCell.Role == FootballerRole.Penalty)
        {
            UpdatePenaltyCells();
        }

        EventManager.Instance.callEvent(InGameEvent.TEAM_DATA_CHANGED, null);
    }

    private void OnRemovePlayer(GameObject go)
    {
        // The click comes from the cancel button inside the cell, so the cell is found through the
        // parents.
        RolePlayerCell cell = go.GetComponentInParent<RolePlayerCell>();

        cell.RemovePlayer();

        // Save penalty list after changing
        if (cell.Role == FootballerRole.Penalty)
        {
            UpdatePenaltyCells();
        }

        MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
        EventManager.Instance.callEvent(InGameEvent.TEAM_DATA_CHANGED, null);
    }

    private void OnPlayerSold(ExtentionBehaviour.CallEventArgs arg)
    {
        // A sold player is removed from every cell holding them, which can cover several roles;
        // this local list hides the field of the same name.
        List<RolePlayerCell> cells = GetCells((Player)arg.Content);

        foreach (RolePlayerCell cell in cells)
        {
            cell.RemovePlayer();

            // Save penalty list after changing
            if (cell.Role == FootballerRole.Penalty)
            {
                UpdatePenaltyCells();
            }
        }

        EventManager.Instance.callEvent(InGameEvent.TEAM_DATA_CHANGED, null);
    }

    private void UpdatePenaltyCells()
    {
        // Save penalty list after changing
        List<Footballer> penaltyList = cells.FindAll(
            cell => cell.Role == FootballerRole.Penalty && cell.Player != null)
            .ConvertAll<Footballer>(cell => cell.Player);

        InitCells(_penaltyGrid, penaltyList);
    }

    public void OnScreenResize()
    {
        BroadcastMessage("ResetAndUpdateAnchors", SendMessageOptions.DontRequireReceiver);
        
        // Integer division, then a minimum of 254. For example, a title width of 1300 gives
        // (1300+232)/6 = 255, and a width of 1000 gives 205, which is raised to 254. The other
        // grids copy this width so their columns line up.
        _penaltyGrid.cellWidth = Mathf.Max((_penaltyTitle.width + ItemWitdth) / 6, MinCellWitdth);
        _penaltyGrid.Reposition();
        _freeKickGrid.cellWidth = _penaltyGrid.cellWidth;
        _freeKickGrid.Reposition();
        _cornerGrid.cellWidth = _penaltyGrid.cellWidth;
        _cornerGrid.Reposition();
    }

    public void OnSave(eGameState builderType)
    {
        // Tactics saves the persistent lists, sends them to the server and retakes the snapshot,
        // so IsChanged then returns false. Any other state updates only the current-match lists
        // and keeps the snapshot.
        if (builderType == eGameState.E_TEAM_TACTICS)
        {
            Globals.Instance.State.Team.FreeKickList = GetFootballers(FootballerRole.FreeKick);
            Globals.Instance.State.Team.CornerList = GetFootballers(FootballerRole.Corner);
            Globals.Instance.State.Team.PenaltyList = GetPenaltyFootballers();

            SFSllxll.Instance.SendUpdatedTeamRoles(Globals.Instance.State.Team.FreeKickList,
                Globals.Instance.State.Team.CornerList, Globals.Instance.State.Team.PenaltyList);

            ResetInitial();
        }
        else
        {
            Globals.Instance.State.Team.CurrentMatchFreeKickList = GetFootballers(FootballerRole.FreeKick);
            Globals.Instance.State.Team.CurrentMatchCornerList = GetFootballers(FootballerRole.Corner);
            Globals.Instance.State.Team.CurrentMatchPenaltyList = GetPenaltyFootballers();
        }
    }

    public void BlockChange()
    {
        // Marks every cell blocked and disables its collider so clicks no longer reach it.
        List<Transform> cells = _freeKickGrid.GetChildList();

        for (var i = 0; i < cells.Count; ++i)
        {
            cells[i].GetComponent<RolePlayerCell>().Blocked = true;
            cells[i].GetComponent<Collider>().enabled = false;
        }

        cells = _cornerGrid.GetChildList();

        for (var i = 0; i < cells.Count; ++i)
        {
            cells[i].GetComponent<RolePlayerCell>().Blocked = true;
            cells[i].GetComponent<Collider>().enabled = false;
        }

        cells = _penaltyGrid.GetChildList();

        for (var i = 0; i < cells.Count; ++i)
        {
            cells[i].GetComponent<RolePlayerCell>().Blocked = true;
            cells[i].GetComponent<Collider>().enabled = false;
        }
    }

    private void CheckLock(ExtentionBehaviour.CallEventArgs args = null)
    {
        Building mainBuilding =
            Globals.Instance.State.Buildings.Find(b=>b.Name == "Base");

        //if base is on first level
        if ((int)mainBuilding.Level < 2)
        {
            UpdateLock(false);
        }
        else
        {
            UpdateLock(true);
            EventManager.Instance.removeEventListener(InGameEvent.BUILDING_UPGRADE_END, CheckLock);
        }
    }

    private void UpdateLock(bool enable)
    {
        foreach (var i in cells)
        {
            i.ItemEnabled = enable;
        }

        _roleTitelLable.gameObject.SetActive(enable);
        _baseLockLable.gameObject.SetActive(!enable);

        // Unlocked: the parent collider is disabled so GoToBase no longer fires. Locked: the
        // collider is enabled and the container is dimmed to 0.4 alpha.
        if (enable)
        {
            thisContainer.transform.parent.GetComponent<BoxCollider>().enabled = false;
            thisContainer.alpha = 1;
        }
        else
        {
            thisContainer.transform.parent.GetComponent<BoxCollider>().enabled = true;
            thisContainer.alpha = 0.4f;
        }
    }
    
    private void ResetInitial()
    {
        initialRoles.Clear();
        initialRoles.AddRange(cells.ConvertAll(cell => cell.Player));
    }
    
    public bool IsChanged()
    {
        if (!_inited)
        {
            return false;
        }
        if (cells.Count != initialRoles.Count)
        {
            return true;
        }

        for (var i = 0; i < cells.Count; i++)
        {
            // Compares references slot by slot, so moving a player between slots counts as a
            // change.
            if (cells[i].Player != initialRoles[i])
            {
                return true;
            }
        }

        return false;
    }

    private void GoToBase()
    {
        var curState = GameManager.Instance.CurrentState.state;
        var content = GetComponentInParent<BuilderContent>();
        // Navigates to the base only from these states, and only when the builder content is not
        // locked and no tutorial is running; all dialogs are destroyed first.
        if (curState == eGameState.E_PLAYER_LIST ||
            curState == eGameState.E_WT_TOURNMENT ||
            curState == eGameState.E_PVP_LEAGUE ||
            curState == eGameState.E_PVP_TOURNMENT ||
            curState == eGameState.E_CHAMPIONSHIP)
        {
            if (!content.IsLocked && !MonoBehaviourSingleton<TutorialController>.Instance.IsInTutorial())
            {
                Utils.DestroyAllDialogs();
                Utils.GoToBuilding(eBuildingType.BASE);
            }
        }
    }
    
    private List<Footballer> GetFootballers(FootballerRole role)
    {
        // Keeps slot order, including nulls for empty slots. It returns an empty list unless
        // Utils.GetLeftPlayer or Utils.GetRightPlayer returns a player from it.
        List<Footballer> footballers = cells.FindAll(cell => cell.Role == role)
            .ConvertAll<Footballer>(cell => cell.Player);
        
        if (Utils.GetLeftPlayer(footballers) != null || Utils.GetRightPlayer(footballers) != null)
        {
            return footballers;
        }

        return new List<Footballer>(0);
    }

    private List<Footballer> GetPenaltyFootballers()
    {
        // Unlike GetFootballers, this drops empty cells and never returns an empty list because of
        // a missing side.
        return cells.FindAll(cell => cell.Role == FootballerRole.Penalty && cell.Player != null)
            .ConvertAll<Footballer>(cell => cell.Player);
    }

    private List<RolePlayerCell> GetCells(Player player)
    {
        return cells.FindAll(cell => cell.Player == player);
    }
}
