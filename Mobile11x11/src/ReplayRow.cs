/*
 * Replay list row whose Selected flag tints the background sprite and whose Id is read from its
 * ReplayData.
 */
using UnityEngine;
using Selravex.UI;

public class ReplayRow : BaseRow {
    [SerializeField]
    protected SelravexUISprite bgSprite;

    private bool _selected;

    public bool Selected {
        get {
            return _selected;
        }
        set {
            _selected = value;
            if (_selected) {
                bgSprite.color = (Color) new Color32(247, 238, 201, 255);
            } else {
                bgSprite.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Data must hold a ReplayData; otherwise reading Id throws.
    /// </summary>
    public int Id { get { return ((ReplayData)Data).Id; } }
}
