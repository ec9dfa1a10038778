/// <summary>
/// A fullscreen dialog that is all content: no title over it.
/// </summary>
public class FullscreenContentDialog : FullscreenDialog
{
	protected override void CreateDialog()
	{
		base.CreateDialog();
		dlgScript.Title.gameObject.SetActive(false);
	}
}
