/// <summary>
/// Dialog button colours, plus a struct bundling a button's colour, alias, tag and click callback.
/// </summary>
public enum ButtonType {
    DialogBlue,
    DialogGreen,
    DialogOrange,
    DialogRed,
    DialogPurple,
}

public struct ButtonInfo {
    public ButtonType Type;
    public string Alias;
    public bool AdjustWidthToLabel;
    public string ButtonTag;
    public EventDelegate.Callback Callback;
}
