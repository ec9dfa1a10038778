/*
 * Header row: when its Height changes, it resizes the background, centers the content vertically
 * and gives every cell the new height.
 */
using UnityEngine;
using Selravex.UI;

public class TableHeader : BaseRow {
    [SerializeField]
    protected SelravexUISprite bgSprite;

    public SelravexUISprite BgSprite { get { return bgSprite; } }

    public override int Height {
        get {
            return _height;
        }
        set {
            _height = value;
            // _height is always stored, but the layout changes only when bg exists and its height
            // differs; a height of 40 puts the content at y -20.
            if (bg != null && bg.height != _height) {
                bg.height = _height;
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, -_height / 2);
                foreach (var cell in cells) {
                    cell.Height = _height;
                }
            }
        }
    }
}
