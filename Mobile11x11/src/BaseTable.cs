using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A table of rows made from one view each, under a header row made from another. A subclass
/// names the views in Init and builds each row's cells in CreateCells. Sorting by a column orders
/// the rows by that column's cells.
/// </summary>
public class BaseTable : MonoBehaviour
{
	public BaseTableScript script;
	public List<BaseRow> rows = new List<BaseRow>();
	public bool sortingEnabled = true;

	private string _rowPath;
	private string _headerPath;
	private string _emptyAlias;
	private BaseRow _header;

	protected virtual void Awake()
	{
		Init();
	}

	protected virtual void Init()
	{
	}

	/// <summary>emptyAlias is what the table says when it has no rows; empty for nothing.</summary>
	protected void Init(string rowPath, string headerPath, string emptyAlias)
	{
		_rowPath = rowPath;
		_headerPath = headerPath;
		_emptyAlias = emptyAlias;
	}

	protected virtual void CreateCells(BaseRow row, bool header)
	{
	}

	protected virtual void OnRowClick(GameObject row)
	{
	}

	/// <summary>The header and a row for each item; sorted by sortColumn unless it is negative.</summary>
	public void CreateTable<T>(List<T> data, int sortColumn)
	{
		if (_header == null && !string.IsNullOrEmpty(_headerPath))
		{
			_header = CreateRow(_headerPath, true);
		}
		SetRows(data);
		if (sortColumn >= 0)
		{
			Sort(sortColumn, false);
		}
	}

	public void SetRows<T>(List<T> data)
	{
		foreach (BaseRow row in rows)
		{
			NGUITools.Destroy(row.gameObject);
		}
		rows.Clear();
		foreach (T item in data)
		{
			BaseRow row = CreateRow(_rowPath, false);
			row.Data = item;
			rows.Add(row);
		}
		if (rows.Count == 0 && !string.IsNullOrEmpty(_emptyAlias))
		{
			Debug.Log(Localization.Get(_emptyAlias).String);
		}
		Reposition();
	}

	/// <summary>Orders the rows by the cells at column, or in the opposite order when reverse is set.</summary>
	public void Sort(int column, bool reverse)
	{
		if (!sortingEnabled)
		{
			return;
		}
		rows.Sort((a, b) => reverse ? a.cells[column].RowsComparer(b, a) : a.cells[column].RowsComparer(a, b));
		Reposition();
	}

	private BaseRow CreateRow(string path, bool header)
	{
		GameObject go = NGUITools.AddChild(script.Table.gameObject, GlobalLoad.Get<GameObject>(path));
		BaseRow row = go.GetComponent<BaseRow>();
		row.Table = this;
		CreateCells(row, header);
		if (!header)
		{
			UIEventListener.Get(go).onClick += OnRowClick;
		}
		return row;
	}

	private void Reposition()
	{
		if (_header != null)
		{
			_header.transform.SetAsFirstSibling();
		}
		for (int i = 0; i < rows.Count; i++)
		{
			rows[i].transform.SetAsLastSibling();
			rows[i].OnUpdatePosition(i);
		}
		script.Table.Reposition();
	}
}
