/// <summary>
/// A scroll view that can be told to go back to its start the next time it updates.
/// </summary>
public class SelravexUIScrollView : UIScrollView
{
	public bool ForceResetPosition;

	private void LateUpdate()
	{
		if (ForceResetPosition)
		{
			ForceResetPosition = false;
			ResetPosition();
		}
	}
}
