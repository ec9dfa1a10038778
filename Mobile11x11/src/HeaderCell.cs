/*
 * Table header cell: it shows its data's string form as the label's Alias, keeps the label inset
 * by textPad on both sides, and on click asks the owning table to sort by this cell's position in
 * the row.
 */
using System;
using UnityEngine;
using Selravex.UI;

public class HeaderCell : BaseCell {
    [SerializeField]
    protected SelravexUILabel Label;
    protected bool sortingCell;

    [NonSerialized]
    public int textPad = 10;

    public SelravexUILabel Title { get { return Label; } }

    public override object Data {
        set {
            // ToString is called on value, so null cannot be assigned; width and alignment are
            // refreshed after the alias changes.
            _data = value.ToString();
            Label.Alias = Data.ToString();
            UpdateWidth();
            UpdateAlign();
        }
    }

    public string HintAlias {
        get {
            return Label.Alias + "_hint";
        }
    }

    protected override void UpdateWidth() {
        // With textPad 10 and Width 120, the label is 100 wide and placed 10 from the cell's left.
        Label.width = Width - textPad * 2;
        Label.transform.localPosition = new Vector3(textPad, Label.transform.localPosition.y);
        UpdateAlign();
    }

    protected override void UpdateHeight() {
        Label.height = Height - 6;
    }

    public override void UpdateAlign() {
        if (Align == CellDataAlign.Left) {
            Label.alignment = NGUIText.Alignment.Left;
        } else if (Align == CellDataAlign.Right) {
            Label.alignment = NGUIText.Alignment.Right;
        } else {
            Label.alignment = NGUIText.Alignment.Center;
        }
    }

    public virtual void OnClick() {
        if (Data != null) {
            SortTable();
        }
    }

    public virtual void SortTable() {
        Row.Table.Sort(PosInRow, false);
    }

    public bool SortingCell {
        get {
            return sortingCell;
        }
        set {
            sortingCell = value;
            // The sorting cell gets a white label; every other cell gets the fixed Color32 value.
            Label.color = sortingCell ? Color.white : (Color) new Color32(66, 71, 76, 255);
        }
    }
}
