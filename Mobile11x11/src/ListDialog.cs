using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A dialog whose content is a column of rows, each a button with its text; a screen made of
/// a list builds on it.
/// </summary>
public class ListDialog : MainDialog
{
	protected UIGrid _grid;
	protected readonly List<DialogButton> _rows = new List<DialogButton>();

	/// <summary>Mounts the list dialog T and fills it.</summary>
	protected static T Open<T>(string name) where T : ListDialog
	{
		T dialog = SelravexUIRoot.Instance.Mount<T>(name);
		if (dialog != null)
			dialog.Fill();
		return dialog;
	}

	/// <summary>Adds the dialog's rows.</summary>
	protected virtual void Fill()
	{
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		_grid = NGUITools.AddChild<UIGrid>(dlgScript.ContentPanel.gameObject);
		_grid.arrangement = UIGrid.Arrangement.Vertical;
		_grid.cellHeight = 120f;
		_content = _grid.gameObject;
		SetContentPad(40, 40, 40, 40);
	}

	/// <summary>Adds a row showing text; a row whose click is null can't be pressed, and a row that closes the dialog does so after its click.</summary>
	protected DialogButton AddRow(string text, Action onClick, bool closeOnClick = false)
	{
		DialogButton row = Utils.CreateDialogButton();
		row.transform.SetParent(_grid.transform, false);
		row.Label.text = text;
		row.CloseDialogOnClick = closeOnClick;
		row.ButtonEnabled = onClick != null;
		if (onClick != null)
			EventDelegate.Add(row.Button.onClick, () =>
			{
				onClick();
				if (row.CloseDialogOnClick)
					DestroyDialog();
			});
		_rows.Add(row);
		_grid.Reposition();
		return row;
	}

	protected void ClearRows()
	{
		_rows.ForEach(r => Destroy(r.gameObject));
		_rows.Clear();
	}

	private InGameEvent[] _redrawOn = new InGameEvent[0];

	/// <summary>The dialog fills its rows again on each of the events, until it closes.</summary>
	protected void RedrawOn(params InGameEvent[] events)
	{
		_redrawOn = events;
		EventManager.Instance.addEventListener(events, Redraw);
	}

	private void Redraw(ExtentionBehaviour.CallEventArgs args)
	{
		ClearRows();
		Fill();
	}

	protected override void OnDestroy()
	{
		foreach (InGameEvent gameEvent in _redrawOn)
			EventManager.Instance.removeEventListener(gameEvent, Redraw);
		base.OnDestroy();
	}
}
