using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of a table: its cells side by side in content, each given the row's data.
/// </summary>
[RequireComponent(typeof(UIWidget))]
public class BaseRow : MonoBehaviour
{
	public GameObject content;
	public UIWidget bg;
	public List<BaseCell> cells = new List<BaseCell>();
	public BaseTable Table;

	protected object _data;
	protected int _height = 100;
	private int _nextCellX;

	public UIWidget widget
	{
		get { return GetComponent<UIWidget>(); }
	}

	public virtual object Data
	{
		get { return _data; }
		set
		{
			_data = value;
			foreach (BaseCell cell in cells)
			{
				cell.Data = value;
			}
		}
	}

	public virtual int Height
	{
		get { return _height; }
		set
		{
			_height = value;
			widget.height = value;
			foreach (BaseCell cell in cells)
			{
				cell.Height = value;
			}
		}
	}

	/// <summary>A cell from the view at path, width wide, after the cells and spaces before it.</summary>
	public BaseCell AddCell(string path, int width, object param)
	{
		GameObject go = NGUITools.AddChild(content, GlobalLoad.Get<GameObject>(path));
		BaseCell cell = go.GetComponent<BaseCell>();
		cell.Row = this;
		cell.Param = param;
		cell.PosInRow = cells.Count;
		cell.Width = width;
		cell.Height = _height;
		go.transform.localPosition = new Vector3(_nextCellX, 0f);
		_nextCellX += width;
		cells.Add(cell);
		widget.width = _nextCellX;
		return cell;
	}

	public void AddSpace(int width)
	{
		_nextCellX += width;
		widget.width = _nextCellX;
	}

	/// <summary>Called with the row's place in its table after each layout.</summary>
	public virtual void OnUpdatePosition(int pos)
	{
	}
}
