/*
 * Builds and maintains a scrolling, filterable grid of player cells inside an NGUI widget.
 * CreateGrid adds the grid prefab and sets the row height from the game state. It then fills the
 * grid through UpdateData, either at once or, when a finish callback is given, one cell per frame
 * in a coroutine. Both fill paths sort the players, create cells through AddPlayer, then lay them
 * out with UpdateSize and ApplyFilter; Update repeats the layout whenever the widget size changes.
 * Taps are delayed and then routed by game state, and sold or bought events remove the matching
 * cell.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Selravex;
using Selravex.UI;
using static ExtentionBehaviour;
using Mobile11x11;
using selrizo;

public class PlayersGrid : UIWidget {
	/// <summary>
	/// When true, the filter bar is shown and its height is taken off the scroll area in
	/// UpdateSize.
	/// </summary>
	private bool showFilter = true;
	
	private PlayersGridScript script;
	public PlayersGridScript Script {
		get { return script; }
	}
	
	private List<PlayersGridCell> _cells;
	public List<PlayersGridCell> Cells {
		get { return _cells; }
	}
	
	/// <summary>
	/// Holds the running delayed-open coroutine, or null when nothing is pending; _pendingCell is
	/// the cell whose button collider was disabled for it.
	/// </summary>
	private Coroutine _handleClick;
	private PlayersGridCell _pendingCell;
	
	/// <summary>
	/// Widget size at the last layout. Update compares against it so UpdateSize runs only on a
	/// change; both start at 0, so the first Update with a nonzero size lays out.
	/// </summary>
	private int _oldWidth;
	private int _oldHeight;
	
	/// <summary>
	/// The scrollbar width is taken off the widget width for the scroll area, and cellPadX is added
	/// to each cell width to give the grid's column step.
	/// </summary>
	private int scrollbarWidth;
	private int cellPadX;
	
	private eGameState _type;
	
	[NonSerialized]
	public Action<Player> CellClickAction;
	
	private FilterType _filterType;
	
	private int eventMask;
	private int cullingMask;
	
	private List<EventDelegate> btnOnClick;
	private string btnPressedSprite;
	
	/// <summary>
	/// Wraps the transfer slots in a PlayerList and fills synchronously, since no finish callback
	/// is passed.
	/// </summary>
	public void CreateGrid(List<TransferSlot> list, eGameState type, bool isHome = true) {
		PlayerList plist = new PlayerList();
		foreach (TransferSlot slot in list) {
			plist.Add(slot);
		}
		
		CreateGrid(plist, type, isHome, null);
	}
	
	public void CreateGrid(PlayerList list, eGameState type, bool isHome = true, Action onLoadFinish = null) {
		_type = type;
		
		script = SelravexUtils.AddChild<PlayersGridScript>(gameObject, GlobalVars.PlayersGridPath);
		script.GridFilter.gameObject.SetActive(showFilter);
		script.GridFilter.Init(FilterGroup.Players, this);
		
		UIGrid grid = script.Grid;
		grid.onReposition += OnReposition;
		// Small-cell states (builder, substitution, world tour) get 290-unit rows and big-cell
		// states (player list, transfer, masterclass) get 344, the same grouping AddPlayer uses to
		// pick the prefab; other states keep the prefab's height.
		switch (_type) {
			case eGameState.E_TEAM_BUILDER:
			case eGameState.E_TEAM_SUBSTITUTION:
			case eGameState.E_WORLD_TOUR:
				script.Grid.cellHeight = 290;
				break;
			case eGameState.E_PLAYER_LIST:
			case eGameState.E_TRANSFER:
			case eGameState.E_MASTERCLASS:
				script.Grid.cellHeight = 344;
				break;
		}
		
		SelravexUtils.AdjustDepth(gameObject, NGUITools.CalculateNextDepth(gameObject), true);

		// Both fill paths clear this list first, so it must exist before either runs.
		_cells = new List<PlayersGridCell>();
		if (onLoadFinish != null) {
			// The coroutine runs on the GameApp instance rather than on this component, so
			// disabling this object does not stop it; the null check inside ends it once the grid
			// is destroyed.
			GameApp.Instance.StartCoroutine(UpdateData_Co(list, onLoadFinish));
		} else {
			UpdateData(list, isHome);
		
		}
		
		// OnDestroy unregisters both listeners.
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_SOLD, RemovePlayer);
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_BOUGHT, RemovePlayer);
		
		// During the substitution or initial-position tutorial, dragging the list hides the
		// tutorial hand.
		if (MonoBehaviourSingleton<TutorialController>.Instance.IsSubstitution() ||
			MonoBehaviourSingleton<TutorialController>.Instance.IsInitPosition()) {
			script.ScrollView.onDragStarted = delegate () {
				EventManager.Instance.callEvent(InGameEvent.TUTORIAL_HAND_HIDE, null);
			};
		}
	}
	
	public void SetLastFilterBevel() {
		script.GridFilter.LastButtonHasBevel = true;
	}
	
	public SelravexUIScrollView ScrollView {
		get { return script.ScrollView; }
	}
	
	/// <summary>
	/// Layout that was requested while the object was inactive (see ApplyFilter) is carried out
	/// here on the next enable.
	/// </summary>
	protected override void OnEnable() {
		base.OnEnable();
		if (needReposition) {
			UpdateSize();
			script.Grid.Reposition();
			needReposition = false;
		}
		
		if (needResetPosition) {
			script.ScrollView.ResetPosition();
			needResetPosition = false;
		}
	}
	
	void OnDestroy() {
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SOLD, RemovePlayer);
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_BOUGHT, RemovePlayer);
	}
	
	public void UpdateData(List<TransferSlot> list, bool isHome = true) {
		PlayerList plist = new PlayerList();
		foreach (TransferSlot slot in list) {
			plist.Add(slot);
			Debug.Log(slot.LastName);
		}
		
		UpdateData(plist, isHome);
	}
	
	
	private bool needReposition = false;
	private bool needResetPosition = false;
	/// <summary>
	/// Rebuilds every cell: it clears the list, destroys the grid's children, then adds cells in
	/// PlayersCompare order. An empty list leaves the grid empty and skips the layout.
	/// </summary>
	public void UpdateData(PlayerList list, bool isHome = true) {
		_cells.Clear();
		List<Transform> childs = script.Grid.GetChildList();
		foreach (Transform child in childs) {
			NGUITools.Destroy(child.gameObject);
		}
		if (list.Count == 0) {
			return;
		}

		//sort players
		PlayerList playerList = new PlayerList(list);	//copy list
		playerList.Sort(PlayersCompare);
		
		// Cells are added with needSort false because the list is already sorted; zero-padded
		// names keep string order equal to index order, e.g. "009" before "010".
		for (int i=0; i<playerList.Count; ++i) {
			PlayersGridCell cell = AddPlayer(playerList[i], false);
			cell.gameObject.name = i.ToString("000");
		}
		
		// In the player list, the fourth cell's talent, level and train button receive the
		// tutorial tags.
		if (_type == eGameState.E_PLAYER_LIST) {
			_cells[3].Talent.tag = "TutorialTalent";
			_cells[3].Avatar.Level.Level.tag = "TutorialLevel";
			_cells[3].Button.tag = "TutorialTrain";
		}
		
		// UpdateSize sets the new cells' widths, then ApplyFilter reapplies the current filter and
		// repositions.
		UpdateSize();
		ApplyFilter(_filterType);
	}
	
	/// <summary>
	/// Performs the same rebuild as UpdateData but yields after each cell, so a long list spreads
	/// over frames. onLoadFinish runs only after the last cell and the layout, and never for an
	/// empty list or a destroyed grid.
	/// </summary>
	private IEnumerator UpdateData_Co(PlayerList list, Action onLoadFinish) {
		_cells.Clear();
		List<Transform> childs = script.Grid.GetChildList();
		foreach (Transform child in childs) {
			NGUITools.Destroy(child.gameObject);
		}
		if (list.Count == 0) {
			yield break;
		}

		//sort players
		PlayerList playerList = new PlayerList(list);	//copy list
		playerList.Sort(PlayersCompare);
		
		for (int i=0; i<playerList.Count; ++i) {
			PlayersGridCell cell = AddPlayer(playerList[i], false);
			cell.gameObject.name = i.ToString("000");
			yield return new WaitForEndOfFrame();
			// A grid destroyed while it loads, with the dialog that holds it, loads no further.
			if (this == null)
				yield break;
		}
		
		if (_type == eGameState.E_PLAYER_LIST) {
			_cells[3].Talent.tag = "TutorialTalent";
			_cells[3].Avatar.Level.Level.tag = "TutorialLevel";
			_cells[3].Button.tag = "TutorialTrain";
		}
		
		UpdateSize();
		ApplyFilter(_filterType);
		
		onLoadFinish();	
	}
	
	public PlayersGridCell AddPlayer(Player player, bool needSort = true) {
		PlayersGridCell cell = null;
		switch (_type) {
			case eGameState.E_TEAM_BUILDER:
			case eGameState.E_TEAM_SUBSTITUTION:
			case eGameState.E_WORLD_TOUR:
				cell = SelravexUtils.AddChild<PlayersGridCell>(script.Grid.gameObject, GlobalVars.PlayersGridSmallCellPath);
				break;
			case eGameState.E_PLAYER_LIST:
			case eGameState.E_TRANSFER:
			case eGameState.E_MASTERCLASS:
				cell = SelravexUtils.AddChild<PlayersGridCell>(script.Grid.gameObject, GlobalVars.PlayersGridBigCellPath);
				break;
		}
		// Type is set before Player because the Player setter runs SetUI, which reads the type.
		cell.Type = _type;
		cell.Player = player;
		
		// NGUI calls OnCellClick by name with this cell bound as its argument, and Set replaces
		// the trigger's existing onClick handlers.
		EventDelegate ed = new EventDelegate(this, "OnCellClick");
		ed.parameters[0].value = cell;
		EventDelegate.Set(cell.gameObject.GetComponent<UIEventTrigger>().onClick, ed);
		
		_cells.Add(cell);
		// A single addition re-sorts all cells, renames them in order and reapplies the filter;
		// bulk fills pass false and sort the source list instead.
		if (needSort) {
			_cells.Sort(CellsCompare);
			for (int i=0; i<_cells.Count; ++i) {
				_cells[i].gameObject.name = i.ToString("000");
			}
			ApplyFilter(_filterType);
		}
		
		return cell;
	}
	
	/// <summary>
	/// When both players are TransferSlots, those priced in ITEM come first. After that the order
	/// is by Position ascending, then by Number; e.g. two non-ITEM players at the same position
	/// with numbers 7 and 3 sort as 3, 7.
	/// </summary>
	private static int PlayersCompare(Player p1, Player p2) {
		if (p1 is TransferSlot && p2 is TransferSlot) {
			if ((p2 as TransferSlot).PriceType == ResourceType.ITEM && (p1 as TransferSlot).PriceType != ResourceType.ITEM) {
				return 1;
			} else if ((p1 as TransferSlot).PriceType == ResourceType.ITEM && (p2 as TransferSlot).PriceType != ResourceType.ITEM) {
				return -1;
			}
		}
		
		if (p1.Position > p2.Position) {
			return 1;
		} else if (p1.Position < p2.Position) {
			return -1;
		} else {
			if (p1.Number > p2.Number) {
				return 1;
			} else if (p1.Number < p2.Number) {
				return -1;
			}
			return 0;
		}
	}
	
	private static int CellsCompare(PlayersGridCell cell1, PlayersGridCell cell2) {
		return PlayersCompare(cell1.Player, cell2.Player);
	}
	
	/// <summary>
	/// The new keyword hides UIWidget.Update, so base.Update is called explicitly to keep the
	/// widget's own per-frame work.
	/// </summary>
	new void Update() {
		base.Update();

		if (_oldWidth != width || _oldHeight != height) {
			UpdateSize();
			_oldWidth = width;
			_oldHeight = height;
		}
	}
	
	/// <summary>
	/// Does nothing until CreateGrid has added the prefab.
	/// </summary>
	private void UpdateSize() {
		if (script == null) {
			return;
		}
		if (showFilter) {
			script.GridFilter.UpdateSize();
		}
		
		Transform sT = script.ScrollViewMover.transform;
		
		// The scroll area takes the width left of the scrollbar and the height below the filter,
		// and it is shifted by half of each; e.g. height 800 with an 80-unit filter gives 720,
		// centred 40 lower.
		script.ScrollViewMover.width = width - scrollbarWidth;
		script.ScrollViewMover.height = height - (showFilter ? script.GridFilter.Widget.height : 0);
		sT.localPosition = new Vector3(-scrollbarWidth * 0.5f, (showFilter ? -script.GridFilter.Widget.height * 0.5f : 0));
		
		SetClipRegion();
		
		// Usable width is split over maxPerLine columns with integer division, e.g. 1000 over 3
		// gives 333.
		int cellWidth = (this.width - scrollbarWidth) / script.Grid.maxPerLine;
		
		foreach (PlayersGridCell cell in _cells) {
			cell.Width = cellWidth;
		}
				
		script.Grid.cellWidth = cellWidth + cellPadX;
		script.Grid.Reposition();
	}
	
	/// <summary>
	/// The panel clip region is centre x, centre y, width and height, taken from the mover so that
	/// only the scroll area shows.
	/// </summary>
	private void SetClipRegion() {
		Vector3 lPos = script.ScrollViewMover.transform.localPosition;
		Vector4 visRegion = new Vector4(lPos.x, lPos.y, script.ScrollViewMover.width, script.ScrollViewMover.height);
		script.ScrollView.panel.baseClipRegion = visRegion;
	}
	
	/// <summary>
	/// Hides cells whose player fails the filter. Repositioning is done only in an active
	/// hierarchy; otherwise the two flags defer it to OnEnable.
	/// </summary>
	public void ApplyFilter(FilterType type) {
		_filterType = type;
		foreach (PlayersGridCell cell in _cells) {
			cell.ApplyFilter(type);
		}
		
		if(gameObject.activeInHierarchy) {
			script.Grid.Reposition();
			script.ScrollView.ResetPosition();
		} else {
			needReposition = true;
			needResetPosition = true;
		}
	}
	
	/// <summary>
	/// Transfer slots are matched by Id and other players by Number. Only the first match is
	/// removed, and nothing happens when none is found.
	/// </summary>
	void RemovePlayer(CallEventArgs arg) {
		PlayersGridCell cell;
		if (arg.Content is TransferSlot) {
			TransferSlot slot = (TransferSlot)arg.Content;
			cell = _cells.Find(c => (c.Player is TransferSlot && ((TransferSlot)c.Player).Id == slot.Id));
		} else {
			Player player = (Player)arg.Content;
			cell = _cells.Find(c => (c.Player.Number == player.Number));
		}
		
		if (cell != null) {
			_cells.Remove(cell);
			script.Grid.RemoveChild(cell.transform);
			NGUITools.Destroy(cell.gameObject);
			
			script.Grid.Reposition();
		}
	}
	
	/// <summary>
	/// A second tap within the delay cancels the pending open; the collider is re-enabled on the
	/// cell whose open was pending, which may differ from the tapped one.
	/// </summary>
	void OnCellClick(PlayersGridCell cell) {
		if (_handleClick != null) {
			StopCoroutine(_handleClick);
			_handleClick = null;
			if (_pendingCell != null) _pendingCell.Button.GetComponent<Collider>().enabled = true;
		} else {
			cell.Button.GetComponent<Collider>().enabled = false;
			_pendingCell = cell;
			_handleClick = StartCoroutine(HandleClick(cell));
		}
	}
	
	/// <summary>
	/// After 0.35 seconds without a second tap, this re-enables the collider and opens the view
	/// that matches the game state.
	/// </summary>
	private IEnumerator HandleClick(PlayersGridCell cell) {
		yield return new WaitForSeconds(0.35f);
		_handleClick = null;
		cell.Button.GetComponent<Collider>().enabled = true;
		
		switch (_type) {
			case eGameState.E_TEAM_SUBSTITUTION:
			case eGameState.E_WORLD_TOUR:
				// The profile is not opened during the substitution tutorial; the builder case
				// below skips it during the initial-position tutorial.
				if (!MonoBehaviourSingleton<TutorialController>.Instance.IsSubstitution()) {
					PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.Opponent, cell.Player);
				}
				break;
			case eGameState.E_TEAM_BUILDER:
				if (!MonoBehaviourSingleton<TutorialController>.Instance.IsInitPosition()) {
					if (cell.ReadyToPvP) {
						PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.Opponent, cell.Player);
					} else {
						PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.Builder, cell.Player);
					}
				}
				break;
			case eGameState.E_PLAYER_LIST:
				PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.PlayersList, cell.Player);
				break;
			case eGameState.E_TRANSFER:
				if (cell.Player is TransferSlot) {
					PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.Transfer, cell.Player);
				} else {
					PlayerProfileDialog.Show(PlayerProfileContent.ProfileType.PlayersList, cell.Player);
				}
				break;
			case eGameState.E_MASTERCLASS:
				if (CellClickAction != null) CellClickAction(cell.Player);
				break;
		}
	}
	
	/// <summary>
	/// When the grid holds exactly one child, it is shifted left by half a column after each
	/// reposition.
	/// </summary>
	private void OnReposition() {
		if (script.Grid.GetChildList().Count == 1) {
			Transform gT = script.Grid.transform;
			gT.localPosition = new Vector3(-script.Grid.cellWidth * 0.5f, gT.localPosition.y);
		}
	}
}
