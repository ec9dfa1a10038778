using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A cell of a table row: it shows the row's data in its width and height, aligned as told, and
/// compares rows by what it shows when the table is sorted by its column.
/// </summary>
public class BaseCell : ExtentionBehaviour
{
	public GameObject content;
	public CellDataAlign Align;
	public bool Resizable;
	public int PosInRow;
	[System.NonSerialized]
	public BaseRow Row;
	public object Param;

	protected object _data;
	private int _width;
	private int _height;
	private readonly List<InGameEvent> _updateEvents = new List<InGameEvent>();

	public virtual object Data
	{
		get { return _data; }
		set { _data = value; }
	}

	public int Width
	{
		get { return _width; }
		set { _width = value; UpdateWidth(); }
	}

	public int Height
	{
		get { return _height; }
		set { _height = value; UpdateHeight(); }
	}

	protected virtual void UpdateWidth()
	{
	}

	protected virtual void UpdateHeight()
	{
	}

	public virtual void UpdateAlign()
	{
	}

	public virtual int RowsComparer(BaseRow a, BaseRow b)
	{
		return 0;
	}

	/// <summary>The cell shows its data again whenever gameEvent is raised.</summary>
	public void UpdateOnEvent(InGameEvent gameEvent)
	{
		_updateEvents.Add(gameEvent);
		EventManager.Instance.addEventListener(gameEvent, OnUpdateEvent);
	}

	private void OnUpdateEvent(CallEventArgs args)
	{
		Data = _data;
	}

	protected override void OnDestroy()
	{
		foreach (InGameEvent gameEvent in _updateEvents)
		{
			EventManager.Instance.removeEventListener(gameEvent, OnUpdateEvent);
		}
		base.OnDestroy();
	}
}
