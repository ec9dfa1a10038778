// Stand-in for NGUI (the UI toolkit the client draws with): the widgets keep what is set on them
// (text, sprite, colour, size, pivot, depth, anchors); nothing is drawn. Sizes of text come from a
// fixed glyph width (NGUIText).
using System.Collections.Generic;
using UnityEngine;

public class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }

        public void Set(float relative, float absolute) { this.relative = relative; this.absolute = Mathf.FloorToInt(absolute + 0.5f); }

        public void Set(Transform target, float relative, float absolute) { this.target = target; Set(relative, absolute); }
    }

    public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    protected float mAlpha = 1f;

    public virtual float alpha { get { return mAlpha; } set { mAlpha = value; } }

    public Transform cachedTransform { get { return transform; } }
    public GameObject cachedGameObject { get { return gameObject; } }

    public UIRect parent { get { return transform.parent == null ? null : transform.parent.GetComponentInParent<UIRect>(); } }

    public bool isAnchored
    {
        get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; }
    }

    public void SetAnchor(GameObject go) { SetAnchor(go, 0, 0, 0, 0); }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.Set(t, 0f, left);
        rightAnchor.Set(t, 1f, right);
        bottomAnchor.Set(t, 0f, bottom);
        topAnchor.Set(t, 1f, top);
        UpdateAnchors();
    }

    public void ResetAndUpdateAnchors() { UpdateAnchors(); }

    // An anchored widget takes the size its anchors give it within its targets' widgets.
    public virtual void UpdateAnchors()
    {
        UIWidget self = this as UIWidget;
        if (self == null || !isAnchored) return;
        float left = Edge(leftAnchor, true), right = Edge(rightAnchor, true);
        float bottom = Edge(bottomAnchor, false), top = Edge(topAnchor, false);
        // Only the size follows the anchors, and only when both opposite sides have targets; NGUI
        // also moves the widget so its edges sit on the anchored points.
        if (leftAnchor.target && rightAnchor.target) self.width = Mathf.RoundToInt(right - left);
        if (bottomAnchor.target && topAnchor.target) self.height = Mathf.RoundToInt(top - bottom);
    }

    private static float Edge(AnchorPoint a, bool horizontal)
    {
        if (!a.target) return 0f;
        UIWidget w = a.target.GetComponent<UIWidget>();
        float size = w != null ? (horizontal ? w.width : w.height) : 0f;
        return size * a.relative + a.absolute;
    }

    /// <summary>
    /// AnchorUpdate.OnStart is never acted on here; NGUI updates such anchors once in Start.
    /// </summary>
    protected virtual void OnEnable() { if (updateAnchors == AnchorUpdate.OnEnable) UpdateAnchors(); }

    protected virtual void Update() { if (updateAnchors == AnchorUpdate.OnUpdate) UpdateAnchors(); }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    protected Color mColor = Color.white;
    protected int mWidth = 100;
    protected int mHeight = 100;
    protected int mDepth;
    protected Pivot mPivot = Pivot.Center;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public virtual int width { get { return mWidth; } set { mWidth = value; } }
    public virtual int height { get { return mHeight; } set { mHeight = value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
    public Vector2 localSize { get { return new Vector2(width, height); } }

    /// <summary>Where the pivot sits inside the widget, 0..1 on each axis.</summary>
    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    public void SetDimensions(int w, int h) { width = w; height = h; }

    /// <summary>
    /// Does nothing; NGUI snaps the widget to whole pixels and, for sprites and labels, to its
    /// content's size.
    /// </summary>
    public virtual void MakePixelPerfect() { }

    public virtual void MarkAsChanged() { }

    public Bounds CalculateBounds() { return CalculateBounds(null); }

    public Bounds CalculateBounds(Transform relativeParent)
    {
        Vector2 po = pivotOffset;
        Vector3 min = new Vector3(-po.x * width, -po.y * height), max = min + new Vector3(width, height);
        Bounds b = new Bounds(min, Vector3.zero);
        b.Encapsulate(max);
        if (relativeParent == null) return b;
        Vector3 lo = relativeParent.InverseTransformPoint(transform.TransformPoint(b.min));
        Bounds r = new Bounds(lo, Vector3.zero);
        r.Encapsulate(relativeParent.InverseTransformPoint(transform.TransformPoint(b.max)));
        return r;
    }
}

public class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    public Type type { get; set; }
    public Flip flip { get; set; }
    public float fillAmount { get; set; } = 1f;
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
    public Shader shader { get; set; }
    public Material material { get; set; }
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
    public enum Effect { None, Shadow, Outline, Outline8 }

    private string mText = string.Empty;

    public string text { get { return mText; } set { mText = value ?? string.Empty; ProcessText(); } }
    public int fontSize { get; set; } = 16;
    public Font trueTypeFont { get; set; }
    public Overflow overflowMethod { get; set; } = Overflow.ShrinkContent;
    public NGUIText.Alignment alignment { get; set; }
    public FontStyle fontStyle { get; set; }
    public Effect effectStyle { get; set; }
    public Vector2 effectDistance { get; set; } = Vector2.one;
    public Color effectColor { get; set; } = Color.black;
    public int maxLineCount { get; set; }
    public int spacingX { get; set; }
    public int spacingY { get; set; }

    /// <summary>The size the text takes, from the fixed glyph width.</summary>
    public Vector2 printedSize
    {
        get
        {
            // Lines break only at '\n'; NGUI also wraps them to the label's width when the
            // overflow does not resize freely.
            string[] lines = mText.Split('\n');
            float longest = 0;
            foreach (string line in lines) longest = Mathf.Max(longest, NGUIText.Measure(line, fontSize));
            return new Vector2(longest, lines.Length * fontSize);
        }
    }

    /// <summary>Fits the widget to its text when the overflow lets it grow.</summary>
    public void ProcessText()
    {
        Vector2 size = printedSize;
        // ShrinkContent and ClampContent change nothing here; NGUI shrinks the font or cuts off
        // the text that overflows.
        if (overflowMethod == Overflow.ResizeFreely) { mWidth = Mathf.CeilToInt(size.x); mHeight = Mathf.CeilToInt(size.y); }
        else if (overflowMethod == Overflow.ResizeHeight) mHeight = Mathf.CeilToInt(size.y);
    }

    public void UpdateNGUIText()
    {
        NGUIText.fontSize = fontSize;
        NGUIText.fontScale = 1f;
        NGUIText.regionWidth = width;
        NGUIText.finalSpacingX = spacingX;
    }
}

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }
}

public class UIPanel : UIRect
{
    public static readonly List<UIPanel> list = new List<UIPanel>();

    public int depth { get; set; }
    public UIDrawCall.Clipping clipping { get; set; }
    public Vector4 baseClipRegion { get; set; } = new Vector4(0, 0, 300, 200);
    public Vector2 clipSoftness { get; set; }
    public Vector2 clipOffset { get; set; }
    public int sortingOrder { get; set; }

    public float width { get { return baseClipRegion.z; } }
    public float height { get { return baseClipRegion.w; } }

    public Vector4 finalClipRegion
    {
        get { Vector4 c = baseClipRegion; return new Vector4(c.x + clipOffset.x, c.y + clipOffset.y, c.z, c.w); }
    }

    /// <summary>
    /// Always the clip region's size; NGUI gives the screen's size when clipping is None.
    /// </summary>
    public Vector2 GetViewSize() { return new Vector2(baseClipRegion.z, baseClipRegion.w); }

    /// <summary>The clip region's left, top, right and bottom middles, in the space of relativeTo.</summary>
    public Vector3[] GetSides(Transform relativeTo)
    {
        Vector4 c = finalClipRegion;
        float x0 = c.x - c.z / 2, x1 = c.x + c.z / 2, y0 = c.y - c.w / 2, y1 = c.y + c.w / 2, cx = c.x, cy = c.y;
        Vector3[] sides = { new Vector3(x0, cy), new Vector3(cx, y1), new Vector3(x1, cy), new Vector3(cx, y0) };
        if (relativeTo != null)
            for (int i = 0; i < 4; i++) sides[i] = relativeTo.InverseTransformPoint(transform.TransformPoint(sides[i]));
        return sides;
    }

    public bool IsVisible(UIWidget w)
    {
        if (clipping == UIDrawCall.Clipping.None) return w.isActiveAndEnabled;
        Vector4 c = finalClipRegion;
        Bounds b = w.CalculateBounds(transform);
        return w.isActiveAndEnabled && b.max.x >= c.x - c.z / 2 && b.min.x <= c.x + c.z / 2 && b.max.y >= c.y - c.w / 2 && b.min.y <= c.y + c.w / 2;
    }

    protected override void OnEnable() { list.Add(this); base.OnEnable(); }

    private void OnDisable() { list.Remove(this); }
}
