using System.Collections.Generic;
using Library11x11;
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// The builder's pitch: a shirt for each player on the field at his place. A shirt pressed in the
/// players grid puts its player on the field or takes him off; on the field-only tabs two shirts
/// pressed one after the other swap places. The line-up is saved to the server as each player's
/// saved position.
/// </summary>
public class FieldInScheme : MonoBehaviour
{
	public static int ValidPlayersCount = 11;

	// The distance between two lines and between two columns of the pitch, at the smallest scheme.
	private const float LINE_STEP = 110f;
	private const float COLUMN_STEP = 220f;

	[SerializeField]
	private SelravexUILabel _top11;
	[SerializeField]
	private SelravexUILabel _opponentTop11;

	[System.NonSerialized]
	public BuilderContent Content;
	[System.NonSerialized]
	public eGameState BuilderType;
	[System.NonSerialized]
	public bool EnableShirtInteraction = true;
	[System.NonSerialized]
	public bool InteractionOnFieldOnly;

	private readonly Dictionary<Player, BigShirt> _shirts = new Dictionary<Player, BigShirt>();
	// Places left by players taken off, which the next players put on take first.
	private readonly List<Positions> _freePositions = new List<Positions>();
	private Player _selected;

	private void Awake()
	{
		ShirtInteraction.ShirtPressed += OnGridShirtPressed;
		Redraw();
	}

	private void OnDestroy()
	{
		ShirtInteraction.ShirtPressed -= OnGridShirtPressed;
	}

	private static PlayerList Team
	{
		get { return Globals.Instance.State.Team.TeamList; }
	}

	public bool IsCountValid()
	{
		return Team.FindAll(p => p.CurrentPositionOnField != Positions.NONE).Count == ValidPlayersCount;
	}

	public bool IsGKValid()
	{
		return Team.Exists(p => p.CurrentPositionOnField == Positions.GOALKEEPER);
	}

	private void OnGridShirtPressed(PlayersGridCell cell)
	{
		if (!EnableShirtInteraction || InteractionOnFieldOnly)
			return;
		Player player = cell.Player;
		if (player.CurrentPositionOnField != Positions.NONE)
		{
			TakeOff(player);
		}
		else if (player.CanBeOnField() && !IsCountValid())
		{
			// Without a place left free the player takes his own position.
			Positions place = _freePositions.Find(p => player.PlaysOn(p));
			if (place == Positions.NONE)
				place = _freePositions.Count > 0 ? _freePositions[0] : player.Position;
			_freePositions.Remove(place);
			player.CurrentPositionOnField = place;
		}
		OnLineUpChanged();
	}

	/// <summary>The player leaves the field, his place left free for the next one put on.</summary>
	private void TakeOff(Player player)
	{
		_freePositions.Add(player.CurrentPositionOnField);
		player.CurrentPositionOnField = Positions.NONE;
	}

	private void OnFieldShirtClick(Player player)
	{
		if (EnableShirtInteraction && !InteractionOnFieldOnly)
		{
			TakeOff(player);
		}
		else if (_selected == null)
		{
			_selected = player;
			return;
		}
		else
		{
			Positions place = _selected.CurrentPositionOnField;
			_selected.CurrentPositionOnField = player.CurrentPositionOnField;
			player.CurrentPositionOnField = place;
			_selected = null;
		}
		OnLineUpChanged();
	}

	private void OnLineUpChanged()
	{
		Redraw();
		ShowTop11Info();
		EventManager.Instance.callEvent(InGameEvent.TEAM_DATA_CHANGED, null);
	}

	/// <summary>A shirt in the team's kit, named after its player, for each player on the field.</summary>
	private void Redraw()
	{
		foreach (BigShirt shirt in _shirts.Values)
			Destroy(shirt.gameObject);
		_shirts.Clear();
		foreach (Player player in Team)
		{
			if (player.CurrentPositionOnField == Positions.NONE)
				continue;
			BigShirt shirt = Selravex.SelravexUtils.AddChild<BigShirt>(gameObject, GlobalVars.ShirtCellPath);
			shirt.name = player.LastName;
			shirt.KitInfo = Globals.Instance.State.Team.Kit;
			Player onField = player;
			UIEventListener.Get(shirt.gameObject).onClick += go => OnFieldShirtClick(onField);
			_shirts[player] = shirt;
		}
		UpdateShirtsPosition();
	}

	/// <summary>
	/// Lines go up the pitch from the goalkeeper and columns across it; players sharing a central
	/// place stand side by side. Distances grow with the scheme's scale.
	/// </summary>
	public void UpdateShirtsPosition()
	{
		float scale = Content != null ? Content.FieldScaleFactor : 1f;
		foreach (KeyValuePair<Player, BigShirt> pair in _shirts)
		{
			Positions place = pair.Key.CurrentPositionOnField;
			int bit = 0;
			while ((1 << bit) < (int)place.GetPrimaryPosition())
				bit++;
			int line = (bit + 2) / 3;
			int column = bit == 0 ? 1 : (bit - 1) % 3;
			int slot = (int)place >> 16;
			float shift = slot == 0 ? 0f : ((slot & 0xF) - ((slot >> 4) + 1) / 2f) * COLUMN_STEP / (slot >> 4);
			pair.Value.transform.localPosition = new Vector3(((column - 1) * COLUMN_STEP + shift) * scale, line * LINE_STEP * scale, 0f);
		}
	}

	/// <summary>The power of the eleven on the field, and the opponent's beside it once there is one.</summary>
	public void ShowTop11Info()
	{
		_top11.text = Globals.Instance.State.Team.GetSkillOnField().ToString();
		MatchKeeper match = Globals.Instance.State.CurrentMatch;
		_opponentTop11.text = match.Opponent != null ? match.OpponentTop11.ToString() : string.Empty;
	}

	public void OnReady()
	{
		SaveSchem(true);
	}

	public void OnSave()
	{
		SaveSchem(true);
	}

	public void SaveOnBackClick()
	{
		SaveSchem();
	}

	/// <summary>
	/// Each player's place becomes his saved position, and the server gets the whole arrangement:
	/// when a place has changed since the last save, or always when forced.
	/// </summary>
	public void SaveSchem(bool forced = false)
	{
		if (!forced && !Team.Exists(p => p.CurrentPositionOnField != (Positions)p.SavedPosition))
			return;
		foreach (Player player in Team)
			player.SavedPosition = (selrizo.Position)player.CurrentPositionOnField;
		SFSllxll.Instance.SaveArrangement(Team);
	}
}
