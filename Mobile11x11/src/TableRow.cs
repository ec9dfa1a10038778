/*
 * Row that shows its background sprite only at even positions, which stripes the table.
 */
using UnityEngine;
using Selravex.UI;

public class TableRow : BaseRow {
    [SerializeField]
    protected SelravexUISprite bgSprite;

    public override void OnUpdatePosition(int pos) {
        bgSprite.gameObject.SetActive(pos % 2 == 0);
    }
}
