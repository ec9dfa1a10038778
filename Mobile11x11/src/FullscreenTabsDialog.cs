/// <summary>
/// A dialog of tabs over the whole screen.
/// </summary>
public class FullscreenTabsDialog : MainTabsDialog
{
	protected override void Awake()
	{
		base.Awake();
		(Module as Module11x11).fullscreenModule = true;
	}
}
