/// <summary>
/// Dialogs waiting their turn to be shown; ReinitGame drops it with the other singletons.
/// </summary>
public class DialogsQueue : Singleton<DialogsQueue>
{
}
