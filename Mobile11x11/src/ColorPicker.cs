/*
 * Builds a lazily created singleton palette under the UI root with one ColorItem per entry of the
 * fixed color table, and forwards item hover and press events to callbacks given through Init.
 * Show and Hide both play the panel's alpha tween in reverse. When OnTweenEnd runs after a reverse
 * play, the _needShow flag decides whether the tween plays forward or the object is deactivated.
 * While the picker is shown, a global UICamera press handler hides it on any press whose object's
 * tag is not in the don't-hide list. Clear drops the item callbacks and hides the picker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Selravex;

public class ColorPicker : MonoBehaviour {
    #region Unity inspector

    [SerializeField]
    private UIPanel _colorsPanel;
    [SerializeField]
    private TweenAlpha _colorsPanelTween;
    [SerializeField]
    private UITable _colorsTable;

    #endregion

    /// <summary>
    /// Backing field of Instance; OnDestroy resets it so the next Instance access creates a new
    /// picker.
    /// </summary>
    private static ColorPicker _instance = null;

    public UIPanel ColorsPanel { get { return _colorsPanel; } }
    
    private Action<ColorItem, bool> _onHoverItem;
    private Action<ColorItem, bool> _onPressItem;
    private Action _onHide;
    
    /// <summary>
    /// Tags of objects whose press does not close the picker; when this is null, every press closes
    /// it.
    /// </summary>
    private List<string> _dontHideTags;

    /// <summary>
    /// True between Show and Hide; OnTweenEnd reads it to choose between playing forward and
    /// deactivating.
    /// </summary>
    private bool _needShow;

    /// <summary>
    /// On first access the picker is added as a child of the UI root object through
    /// SelravexUtils.AddChild with GlobalVars.ColorPickerPath, then reused until it is destroyed.
    /// </summary>
    public static ColorPicker Instance {
        get {
            if (_instance == null) {
                _instance = SelravexUtils.AddChild<ColorPicker>(SelravexUIRoot.Instance.gameObject, GlobalVars.ColorPickerPath);
                _instance.name = "_colorPicker";
            }
            
            return _instance;
        }
    }

    /// <summary>
    /// Awake adds one item per entry in array order, so these 20 entries become 20 items.
    /// </summary>
    private static readonly Color[] colors = new Color[] {
        (Color) new Color32(127, 0, 0, 255),    // red1
        (Color) new Color32(229, 0, 0, 255),    // red2
        (Color) new Color32(248, 100, 18, 255), // orange
        (Color) new Color32(199, 168, 114, 255),// sand
        (Color) new Color32(250, 234, 1, 255),  // yellow1
        (Color) new Color32(230, 251, 130, 255),// yellow2
        (Color) new Color32(23, 155, 47, 255),  // green1
        (Color) new Color32(53, 97, 74, 255),   // green2
        (Color) new Color32(92, 202, 107, 255), // green3
        (Color) new Color32(124, 174, 209, 255),// blue1
        (Color) new Color32(38, 164, 238, 255), // blue2
        (Color) new Color32(0, 77, 152, 255),   // blue3
        (Color) new Color32(44, 52, 87, 255),   // blueviolet
        (Color) new Color32(92, 61, 139, 255),  // violet
        (Color) new Color32(165, 0, 68, 255),   // rose1
        (Color) new Color32(254, 68, 141, 255), // rose2
        (Color) new Color32(255, 255, 255, 255),// white
        (Color) new Color32(194, 194, 194, 255),// gray
        (Color) new Color32(130, 130, 130, 255),// darkgray
        (Color) new Color32(10, 10, 10, 255),   // black
    };

    /// <summary>
    /// Each item subscribes to the same two handlers, which find the item again from the sender
    /// GameObject.
    /// </summary>
    void Awake() {
        foreach (var color in colors) {
            var item = SelravexUtils.AddChild<ColorItem>(_colorsTable.gameObject, GlobalVars.ColorItemPath);
            item.ColorSprite.color = color;

            item.EventListener.onHover += OnHoverItem;
            item.EventListener.onPress += OnPressItem;
        }
    }

    /// <summary>
    /// Forwards only when a hover callback is set; the sender's ColorItem component is looked up on
    /// every event.
    /// </summary>
    private void OnHoverItem(GameObject go, bool isOver) {
        if (_onHoverItem != null) {
            ColorItem item = go.GetComponent<ColorItem>();
            _onHoverItem(item, isOver);
        }
    }
    private void OnPressItem(GameObject go, bool isPressed) {
        if (_onPressItem != null) {
            ColorItem item = go.GetComponent<ColorItem>();
            _onPressItem(item, isPressed);
        }
    }

    /// <summary>
    /// Replaces all earlier callbacks; the list is stored by reference, so the caller's later
    /// changes to it take effect.
    /// </summary>
    public void Init(Action<ColorItem, bool> hoverItem, Action<ColorItem, bool> pressItem, Action hideColorPicker, List<string> dontHideTags)
    {
        _onHoverItem = hoverItem;
        _onPressItem = pressItem;
        _onHide = hideColorPicker;
        _dontHideTags = dontHideTags;
    }

    public void SetPosition(Transform relative, Vector3 localPos) {
        // Passes the relative transform, the UI root transform and localPos to
        // Utils.TransformPoint and uses the result as the panel's local position.
        _colorsPanel.transform.localPosition = Utils.TransformPoint(relative, SelravexUIRoot.Instance.transform, localPos);
    }

    public void Show() {
        ColorsPanel.depth = 0;
        SelravexUtils.BringForward(gameObject);
        _needShow = true;
        gameObject.SetActive(true);
        // A reverse play first, so OnTweenEnd sees _needShow true and then plays the tween
        // forward.
        _colorsPanelTween.PlayReverse();
       
        // Subscribed only while shown; Hide and OnDestroy unsubscribe it.
        UICamera.onPress += OnAnyPress;
    }

    public void Hide() {
        _needShow = false;
        // Same reverse play as in Show; with _needShow false, OnTweenEnd then deactivates the
        // object.
        _colorsPanelTween.PlayReverse();
      
        UICamera.onPress -= OnAnyPress;
        
        // Runs on every Hide, including hides triggered by an outside press or by Clear.
        if (_onHide != null) _onHide();
    }

    public void OnTweenEnd() {
        // Acts only after a reverse play; a finished forward play leaves the picker visible.
        if (_colorsPanelTween.direction == AnimationOrTween.Direction.Reverse) {
            if (_needShow) {
                _colorsPanelTween.PlayForward();
            } else {
                gameObject.SetActive(false);
            }
        }
    }

    private void OnAnyPress(GameObject go, bool state) {
        // Reacts only to press-down; the pressed object's tag is matched against the don't-hide
        // list.
        if (state) {
            if (_dontHideTags == null || _dontHideTags.IndexOf(go.tag) == -1) {
                Hide();
            }
        }
    }

    /// <summary>
    /// Keeps _onHide, so the Hide below still invokes it.
    /// </summary>
    public void Clear() {
        _onHoverItem = null;
        _onPressItem = null;
        Hide();
    }

    /// <summary>
    /// Clears the singleton so Instance builds a new picker, and detaches from the global press
    /// event.
    /// </summary>
    void OnDestroy() {
        _instance = null;
        UICamera.onPress -= OnAnyPress;
    }
}
