/*
 * Holds a color item's inspector-assigned sprite and event listener; the color picker tints the
 * sprite and subscribes to the listener's hover and press events.
 */
using UnityEngine;
using Selravex.UI;

public class ColorItem : MonoBehaviour {
    #region Unity inspector

    [SerializeField]
    private SelravexUISprite _colorSprite;

    [SerializeField]
    private UIEventListener _eventListener;

    #endregion

    public SelravexUISprite ColorSprite { get { return _colorSprite; } }
    public UIEventListener EventListener { get { return _eventListener; } }
}
