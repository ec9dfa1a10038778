// Stand-in for NGUI (the UI toolkit the client draws with): layout, scrolling and tweens, and the
// static helpers NGUITools, NGUIMath and NGUIText. Grids and tables lay their active children out
// by cell size, line length and padding; tweens and springs reach their end values and call back.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Arrangement { Horizontal, Vertical, CellSnap }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public OnReposition onReposition;

    /// <summary>
    /// Repositions at once; NGUI only marks the grid and lays it out on its next update.
    /// </summary>
    public bool repositionNow { get { return false; } set { if (value) Reposition(); } }

    public List<Transform> GetChildList()
    {
        List<Transform> list = ChildList(hideInactive);
        // Only Alphabetic is applied; NGUI also sorts by position for Horizontal and Vertical, and
        // by its custom comparer for Custom.
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return list;
    }

    public void AddChild(Transform t) { t.SetParent(transform, false); Reposition(); }

    public bool RemoveChild(Transform t)
    {
        if (t.parent != transform) return false;
        t.SetParent(null);
        Reposition();
        return true;
    }

    /// <summary>
    /// Pivot is ignored and CellSnap is laid out as Horizontal; NGUI offsets the whole grid by its
    /// pivot and snaps each child to its nearest cell for CellSnap.
    /// </summary>
    public virtual void Reposition()
    {
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            int line = maxPerLine > 0 ? i / maxPerLine : 0, place = maxPerLine > 0 ? i % maxPerLine : i;
            list[i].localPosition = arrangement == Arrangement.Vertical
                ? new Vector3(cellWidth * line, -cellHeight * place, 0f)
                : new Vector3(cellWidth * place, -cellHeight * line, 0f);
        }
        if (onReposition != null) onReposition();
    }
}

public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Direction { Down, Up }

    public int columns;
    public Direction direction = Direction.Down;
    public Vector2 padding = Vector2.zero;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public OnReposition onReposition;

    public bool repositionNow { get { return false; } set { if (value) Reposition(); } }

    public List<Transform> GetChildList() { return ChildList(hideInactive); }

    // Each child's cell is as large as its widgets; rows are as high as their highest cell.
    public virtual void Reposition()
    {
        List<Transform> list = GetChildList();
        // NGUI reads 0 columns as no limit, all in one row; here it gives one child per row. Each
        // cell here is also as wide as its own child, where NGUI widens a column's cells to the
        // widest.
        int cols = columns > 0 ? columns : 1;
        float y = 0f;
        for (int row = 0; row * cols < list.Count; row++)
        {
            float x = 0f, rowHeight = 0f;
            for (int i = row * cols; i < Mathf.Min(list.Count, (row + 1) * cols); i++)
            {
                Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
                list[i].localPosition = new Vector3(x + padding.x - b.min.x, direction == Direction.Down ? y - padding.y - b.max.y : -y + padding.y - b.min.y, 0f);
                x += b.size.x + padding.x * 2f;
                rowHeight = Mathf.Max(rowHeight, b.size.y + padding.y * 2f);
            }
            y -= rowHeight;
        }
        if (onReposition != null) onReposition();
    }
}

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public Movement movement = Movement.Horizontal;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public bool restrictWithinPanel = true;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
    public bool isDragging { get { return false; } }
    public Vector3 currentMomentum { get; set; }
    public bool shouldMoveVertically { get { return movement != Movement.Horizontal && ContentSize().y > panel.GetViewSize().y; } }
    public bool shouldMoveHorizontally { get { return movement != Movement.Vertical && ContentSize().x > panel.GetViewSize().x; } }
    public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

    private Vector3 ContentSize() { return bounds.size; }

    /// <summary>Back to the top left of the content: the clip's corner on the content's, along the axes the view moves on.</summary>
    public void ResetPosition()
    {
        UIPanel p = panel;
        Bounds b = bounds;
        if (p == null || b.size.x == 0f || b.size.y == 0f) return;
        Vector4 c = p.finalClipRegion;
        bool horizontal = movement == Movement.Horizontal || movement == Movement.Unrestricted;
        bool vertical = movement == Movement.Vertical || movement == Movement.Unrestricted;
        MoveRelative(new Vector3(horizontal ? c.x - (b.min.x + c.z / 2f) : 0f, vertical ? c.y - (b.max.y - c.w / 2f) : 0f, 0f));
    }

    /// <summary>
    /// These four do nothing here; in NGUI, RestrictWithinBounds pulls content back inside the clip
    /// region and UpdateScrollbars moves the scroll bars.
    /// </summary>
    public void UpdatePosition() { }

    public void UpdateScrollbars(bool recalculateBounds) { }

    public void InvalidateBounds() { }

    public void RestrictWithinBounds(bool instant) { }

    // The panel moves while its clip region stays over the same place on screen.
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }

    public void MoveAbsolute(Vector3 absolute) { MoveRelative(transform.InverseTransformPoint(absolute) - transform.InverseTransformPoint(Vector3.zero)); }
}

// A spring reaches its target on its next update, then calls onFinished.
public abstract class SpringMotion : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    protected static T Begin<T>(GameObject go, Vector3 pos, float strength) where T : SpringMotion
    {
        T sp = go.GetComponent<T>() ?? go.AddComponent<T>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    protected abstract void MoveToTarget();

    private void Update()
    {
        // strength is never read here; NGUI eases toward target over several frames at that rate.
        MoveToTarget();
        enabled = false;
        if (onFinished != null) onFinished();
    }
}

public class SpringPanel : SpringMotion
{
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength) { return Begin<SpringPanel>(go, pos, strength); }

    protected override void MoveToTarget()
    {
        UIScrollView scroll = GetComponent<UIScrollView>();
        if (scroll != null) scroll.MoveRelative(target - transform.localPosition);
        else transform.localPosition = target;
    }
}

public class SpringPosition : SpringMotion
{
    public bool worldSpace;

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength) { return Begin<SpringPosition>(go, pos, strength); }

    protected override void MoveToTarget()
    {
        if (worldSpace) transform.position = target; else transform.localPosition = target;
    }
}

namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}

public abstract class UITweener : MonoBehaviour
{
    public static UITweener current;

    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public float duration = 1f;
    public float delay;
    private float mFactor;
    private float mStarted = -1f;
    private AnimationOrTween.Direction mDirection = AnimationOrTween.Direction.Forward;

    public AnimationOrTween.Direction direction { get { return mDirection; } }
    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); Sample(mFactor, false); } }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public virtual void Play(bool forward)
    {
        mDirection = forward ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse;
        mStarted = Time.time + delay;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mFactor = mDirection == AnimationOrTween.Direction.Forward ? 0f : 1f;
        Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    protected virtual void Start() { if (mStarted < 0f) mStarted = Time.time + delay; }

    protected virtual void Update()
    {
        if (Time.time < mStarted) return;
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        mFactor = Mathf.Clamp01(mFactor + (mDirection == AnimationOrTween.Direction.Forward ? step : -step));
        bool finished = mDirection == AnimationOrTween.Direction.Forward ? mFactor >= 1f : mFactor <= 0f;
        Sample(mFactor, finished);
        if (!finished) return;
        enabled = false;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = null; }
    }

    /// <summary>
    /// The factor goes straight to OnUpdate; NGUI first shapes it by the tweener's method and
    /// animationCurve, so every tween here is linear.
    /// </summary>
    public void Sample(float factor, bool isFinished) { OnUpdate(factor, isFinished); }

    protected abstract void OnUpdate(float factor, bool isFinished);

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDirection = AnimationOrTween.Direction.Forward;
        comp.mStarted = Time.time;
        comp.enabled = true;
        return comp;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        // With a duration of 0, NGUI sets the end value at once and disables the tween, as
        // TweenAlpha.Begin does too; here the end comes on the next Update, with a step of 1, and
        // onFinished still runs.
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        return comp;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    public float value
    {
        get { UIRect r = GetComponent<UIRect>(); return r != null ? r.alpha : 1f; }
        set { UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        return comp;
    }
}

public class BMSymbol
{
    public string sequence;
    public int advance { get; set; }
}

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }

    /// <summary>The fixed width of a glyph, as a share of the font size.</summary>
    public const float GlyphWidthShare = 0.5f;

    public static int fontSize = 16;
    public static float fontScale = 1f;
    public static int regionWidth = 1000000;
    public static float finalSpacingX;
    public static bool useSymbols;

    public static void Prepare(string text) { }

    public static float GetGlyphWidth(int ch, int prev) { return ch == 0 ? 0f : fontSize * GlyphWidthShare * fontScale; }

    /// <summary>
    /// Always null, so no symbol is ever matched; NGUI looks the text at offset up among the font's
    /// symbols.
    /// </summary>
    public static BMSymbol GetSymbol(string text, int offset, int textLength) { return null; }

    public static float Measure(string text, int size) { return text.Length * size * GlyphWidthShare; }
}

public static class NGUIMath
{
    public static Color HexToColor(uint val)
    {
        return new Color(((val >> 24) & 0xFF) / 255f, ((val >> 16) & 0xFF) / 255f, ((val >> 8) & 0xFF) / 255f, (val & 0xFF) / 255f);
    }

    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        float x = pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.BottomLeft ? 0f
            : pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight ? 1f : 0.5f;
        float y = pv == UIWidget.Pivot.BottomLeft || pv == UIWidget.Pivot.Bottom || pv == UIWidget.Pivot.BottomRight ? 0f
            : pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight ? 1f : 0.5f;
        return new Vector2(x, y);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans); }

    /// <summary>The bounds of the active widgets under content, in the space of relativeTo.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0) return new Bounds(relativeTo.InverseTransformPoint(content.position), Vector3.zero);
        Bounds b = widgets[0].CalculateBounds(relativeTo);
        foreach (UIWidget w in widgets.Skip(1))
        {
            Bounds wb = w.CalculateBounds(relativeTo);
            b.Encapsulate(wb.min);
            b.Encapsulate(wb.max);
        }
        return b;
    }

    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
    {
        UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0) return new Bounds(trans.position, Vector3.zero);
        Bounds b = new Bounds(widgets[0].transform.TransformPoint(widgets[0].CalculateBounds().min), Vector3.zero);
        foreach (UIWidget w in widgets)
        {
            Bounds wb = w.CalculateBounds();
            b.Encapsulate(w.transform.TransformPoint(wb.min));
            b.Encapsulate(w.transform.TransformPoint(wb.max));
        }
        return b;
    }
}

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject("GameObject");
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.layer = parent.layer;
        }
        return go;
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        // As NGUI does: the copy wakes at the root, then moves under the parent.
        GameObject go = (GameObject)Object.Instantiate(prefab);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.name = prefab.name;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        if (parent != null) go.layer = parent.layer;
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = GetTypeName<T>();
        return go.AddComponent<T>();
    }

    public static string GetTypeName<T>()
    {
        string s = typeof(T).ToString();
        // NGUI also strips a leading "UnityEngine."; this stub keeps it, so a Unity type such as
        // Transform is named UnityEngine.Transform.
        return s.StartsWith("UI") ? s.Substring(2) : s;
    }

    public static int CalculateNextDepth(GameObject go)
    {
        UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
        return widgets.Length == 0 ? 0 : widgets.Max(w => w.depth) + 1;
    }

    public static bool IsChild(Transform parent, Transform child) { return child != null && parent != null && child.IsChildOf(parent); }

    // The object leaves its parent at once and is destroyed at the end of the frame.
    public static void Destroy(Object obj)
    {
        GameObject go = obj as GameObject;
        if (go != null) go.transform.SetParent(null);
        if (obj != null) Object.Destroy(obj);
    }

    public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
}
