/// <summary>
/// State kinds: default, scene, main dialog or viewer dialog.
/// </summary>
public enum eStateType {
    E_DEFAULT,
    E_SCENE,
    E_MAIN_DIALOG,
    E_VIEWER_DIALOG
}
