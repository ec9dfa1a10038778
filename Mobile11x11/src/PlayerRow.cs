/*
 * Player row with alternating gray and white backgrounds and a hover highlight on the current one.
 * Overlays flag injured players and players with red cards, disqualifications or substitutions
 * out. The highlight is applied only to players with none of those flags. When the pointer leaves
 * the row onto one of its own children, the row hooks that child's hover and drag-out events, so
 * the highlight is cleared only once the pointer leaves the content.
 */
using Mobile11x11;
using UnityEngine;
using Selravex.UI;

public class PlayerRow : BaseRow {
    protected Player _player;
    [SerializeField]
    protected SelravexUISprite bgGray;
    [SerializeField]
    protected SelravexUISprite bgWhite;
    [SerializeField]
    protected SelravexUISprite bgHover;
    [SerializeField]
    protected SelravexUISprite bgBlueOverlay;
    [SerializeField]
    protected SelravexUISprite bgRedOverlay;

    protected SelravexUISprite bgCurrent;

    public override object Data {
        set {
            base.Data = value;
            // The overlays are set on every assignment, so a reused row drops the previous
            // player's flags.
            _player = (Player)value;
            if (_player.HasInjury) {
                bgBlueOverlay.gameObject.SetActive(true);
            } else {
                bgBlueOverlay.gameObject.SetActive(false);
            }

            if (_player.RedCards > 0 || _player.Disqualification > 0 || _player.SubstOut > 0) {
                bgRedOverlay.gameObject.SetActive(true);
            } else {
                bgRedOverlay.gameObject.SetActive(false);
            }
        }
    }

    public override void OnUpdatePosition(int pos) {
        // Even positions show gray and odd positions show white; pos 3 gives 3 % 2 == 1, so white
        // is shown and becomes bgCurrent.
        bool state = pos % 2 == 0;
        bgWhite.gameObject.SetActive(!state);
        bgGray.gameObject.SetActive(state);
        bgCurrent = state ? bgGray : bgWhite;
    }

    protected virtual bool CanHilightning {
        get {
            // Mirrors the overlay conditions in Data: there must be no injury and each of the
            // three counters must be zero.
            return !_player.HasInjury && _player.RedCards == 0 && _player.Disqualification == 0 && _player.SubstOut == 0;
        }
    }

    public virtual void onHoverOver() {
        if (CanHilightning) {
            bgCurrent.color = (Color) new Color32(255, 255, 150, 255);
        }
    }

    public virtual void onHoverOut() {
        // Если навели мышкой на любого ребёнка, то события OnHover и OnDragOut направляем на него. И, если один из них указывает на нашу панель, ничего, иначе скрываем подсветку.
        // P.S. UICamera.hoveredObject это GameObject который непосредственно лежит под мышью.
        if (UICamera.hoveredObject && NGUITools.IsChild(content.transform, UICamera.hoveredObject.transform)) {
            // Removing before adding keeps a single subscription per child even when the pointer
            // enters the same child again and again.
            UIEventListener.Get(UICamera.hoveredObject).onHover -= onHoverChild;
            UIEventListener.Get(UICamera.hoveredObject).onHover += onHoverChild;
            UIEventListener.Get(UICamera.hoveredObject).onDragOut -= onDragOutChild;
            UIEventListener.Get(UICamera.hoveredObject).onDragOut += onDragOutChild;
        } else {
            // White undoes the tint set by onHoverOver.
            bgCurrent.color = Color.white;
        }
    }

    public virtual void onHoverChild(GameObject go, bool state) {
        // On leaving a hooked child, the highlight is removed wherever the pointer went.
        if (!state) {
            bgHover.gameObject.SetActive(false);
            bgCurrent.color = Color.white;
        }
    }

    public virtual void onDragOutChild(GameObject go) {
        // Clears only when the pointer is over nothing, or over something outside the row content.
        if (!UICamera.hoveredObject || !NGUITools.IsChild(content.transform, UICamera.hoveredObject.transform)) {
            bgHover.gameObject.SetActive(false);
            bgCurrent.color = Color.white;
        }
    }
}
