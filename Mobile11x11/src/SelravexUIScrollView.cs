/// <summary>
/// A scroll view that can be told to go back to its start the next time it updates.
/// </summary>
public class SelravexUIScrollView : UIScrollView
{
	public bool ForceResetPosition;
	/// <summary>The space kept free above and below the content.</summary>
	public int Top;
	public int Bottom;

	private void LateUpdate()
	{
		if (ForceResetPosition)
		{
			ForceResetPosition = false;
			ResetPosition();
		}
	}
}
