// Stand-in for NGUI (the UI toolkit the client draws with): the input side. Nothing is touched on
// a screen: the host fires a click with UICamera.Notify(go, "OnClick", null), and buttons, event
// listeners, event triggers and EventDelegates really call back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    public class Parameter
    {
        public UnityEngine.Object obj;
        public string field;
        private object mValue;

        public Parameter() { }
        public Parameter(UnityEngine.Object obj, string field) { this.obj = obj; this.field = field; }
        public Parameter(object val) { mValue = val; }

        public object value
        {
            get
            {
                if (mValue != null || obj == null || string.IsNullOrEmpty(this.field)) return mValue;
                Type t = obj.GetType();
                FieldInfo f = t.GetField(this.field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(obj);
                PropertyInfo p = t.GetProperty(this.field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                return p != null ? p.GetValue(obj, null) : null;
            }
            set { mValue = value; }
        }
    }

    // As NGUI keeps it: a method of a MonoBehaviour by its target and name, which Instantiate
    // points at the copy's target; any other callback is kept as it is.
    [SerializeField] private MonoBehaviour mTarget;
    [SerializeField] private string mMethodName;
    [SerializeField] private Callback mCallback;
    private MethodInfo mMethod;
    private Parameter[] mParameters;

    public bool oneShot;

    private EventDelegate() { }

    public EventDelegate(Callback call)
    {
        mTarget = call != null ? call.Target as MonoBehaviour : null;
        if (mTarget == null) { mCallback = call; return; }
        mMethodName = call.Method.Name;
        mMethod = call.Method;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    private MethodInfo Method
    {
        get
        {
            if (mMethod == null && !ReferenceEquals(mTarget, null))
                for (Type t = mTarget.GetType(); t != null && mMethod == null; t = t.BaseType)
                    mMethod = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == mMethodName);
            return mMethod;
        }
    }

    public Parameter[] parameters
    {
        get { return mParameters ?? (mParameters = Method == null ? new Parameter[0] : Method.GetParameters().Select(p => new Parameter()).ToArray()); }
    }

    public bool isValid { get { return mCallback != null || Method != null; } }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (Method == null || !mTarget) return false;
        Method.Invoke(mTarget, parameters.Select(p => p.value).ToArray());
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null) continue;
            del.Execute();
            if (del.oneShot) list.Remove(del);
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    /// <summary>A callback already in the list is not added twice, as in NGUI.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        EventDelegate existing = list.Find(d => d != null && Calls(d, callback));
        if (existing != null) return existing;
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    /// <summary>
    /// NGUI skips an equal delegate already in the list and adds a copy of ev; this stub adds ev
    /// itself, even twice.
    /// </summary>
    public static void Add(List<EventDelegate> list, EventDelegate ev) { list.Add(ev); }

    /// <summary>
    /// Sets oneShot on ev itself, which the caller still holds; NGUI sets it on the copy it adds.
    /// </summary>
    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot) { ev.oneShot = oneShot; list.Add(ev); }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        return Add(list, callback);
    }

    public static void Set(List<EventDelegate> list, EventDelegate del) { list.Clear(); list.Add(del); }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        return list.RemoveAll(d => Calls(d, callback)) > 0;
    }

    /// <summary>Whether the delegate calls callback, held as itself or as its target and method name.</summary>
    private static bool Calls(EventDelegate d, Callback callback)
    {
        return d.mCallback == callback || (d.mCallback == null && callback != null && ReferenceEquals(d.mTarget, callback.Target) && d.mMethodName == callback.Method.Name);
    }

    /// <summary>
    /// EventDelegate does not override Equals in this stub, so only this very instance is removed;
    /// NGUI's Equals also matches another delegate with the same target and method.
    /// </summary>
    public static bool Remove(List<EventDelegate> list, EventDelegate ev) { return list.Remove(ev); }
}

public class UICamera : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void OnScreenResize();

    public static VoidDelegate onClick;
    public static BoolDelegate onPress;
    /// <summary>
    /// Nothing in this stub ever calls it; NGUI's UICamera calls it when the screen size changes.
    /// </summary>
    public static OnScreenResize onScreenResize;

    public static GameObject hoveredObject { get; set; }
    public static GameObject selectedObject { get; set; }

    /// <summary>Sends an NGUI event to an object, as a touch on it would: the global hooks, then the message.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        // NGUI's Notify only checks that the object is active before sending the message; the
        // disabled-collider check, the hoveredObject update and the calls to the static onClick
        // and onPress hooks belong to this stub, and NGUI fires those hooks from its touch
        // handling instead.
        if (go == null || !go.activeInHierarchy) return;
        Collider collider = go.GetComponent<Collider>();
        if (collider != null && !collider.enabled) return;
        hoveredObject = go;
        if (funcName == "OnClick" && onClick != null) onClick(go);
        if (funcName == "OnPress" && onPress != null) onPress(go, (bool)obj);
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>A whole click: press, release, click.</summary>
    public static void Click(GameObject go)
    {
        Notify(go, "OnPress", true);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public object parameter;
    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;
    public VoidDelegate onDragOut;

    private void OnClick() { if (onClick != null) onClick(gameObject); }
    private void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
    private void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
    private void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    private void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
    private void OnDragOut(GameObject go) { if (onDragOut != null) onDragOut(gameObject); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}

public class UIEventTrigger : MonoBehaviour
{
    public static UIEventTrigger current;
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();

    private void OnClick() { Fire(onClick); }

    private void OnPress(bool pressed) { Fire(pressed ? onPress : onRelease); }

    private void Fire(List<EventDelegate> list)
    {
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(list); }
        finally { current = null; }
    }
}

public class UIWidgetContainer : MonoBehaviour
{
    // The children to lay out, in order; inactive ones only when they are not hidden.
    protected List<Transform> ChildList(bool hideInactive)
    {
        List<Transform> list = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        return list;
    }
}

public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget { get; set; }
    public Color defaultColor = Color.white;
    protected State mState = State.Normal;

    public State state { get { return mState; } set { SetState(value, false); } }

    /// <summary>
    /// Only records the state; NGUI's UIButtonColor also tweens tweenTarget's colour toward that
    /// state's colour, at once when instant.
    /// </summary>
    public virtual void SetState(State state, bool instant) { mState = state; }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    private string mNormalSprite;
    private bool mEnabled = true;

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null && mState == State.Normal) sprite.spriteName = value;
        }
    }

    public bool isEnabled
    {
        get { return enabled && mEnabled; }
        set
        {
            // NGUI turns the button's collider on or off here and reads it back in the getter;
            // this stub only keeps a flag, so UICamera.Notify still reaches a disabled button and
            // OnClick alone turns the click away.
            mEnabled = value;
            SetState(value ? State.Normal : State.Disabled, true);
        }
    }

    public override void SetState(State state, bool instant)
    {
        base.SetState(state, instant);
        UISprite sprite = GetComponent<UISprite>();
        if (sprite == null) return;
        string name = state == State.Pressed ? pressedSprite : state == State.Disabled ? disabledSprite : state == State.Hover ? hoverSprite : null;
        sprite.spriteName = string.IsNullOrEmpty(name) ? mNormalSprite ?? sprite.spriteName : name;
    }

    protected virtual void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView { get; set; }
}

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public static UIInput current;

    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public OnValidate onValidate;
    private string mValue = string.Empty;

    public bool isSelected { get; set; }
    public int cursorPosition { get; set; }
    public int selectionStart { get; set; }
    public int selectionEnd { get; set; }

    /// <summary>The text typed in; a change, within the character limit and past onValidate, calls onChange.</summary>
    public string value
    {
        get { return mValue; }
        set
        {
            string text = value ?? string.Empty;
            if (onValidate != null)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < text.Length; i++)
                {
                    char c = onValidate(sb.ToString(), sb.Length, text[i]);
                    if (c != 0) sb.Append(c);
                }
                text = sb.ToString();
            }
            if (characterLimit > 0 && text.Length > characterLimit) text = text.Substring(0, characterLimit);
            if (text == mValue) return;
            mValue = text;
            cursorPosition = selectionStart = selectionEnd = text.Length;
            UILabel label = GetComponentInChildren<UILabel>();
            if (label != null) label.text = text;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }

    public void RemoveFocus() { isSelected = false; }

    public void Submit()
    {
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = null; }
    }
}
