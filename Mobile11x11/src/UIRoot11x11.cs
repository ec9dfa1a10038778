/// <summary>
/// The game's UI root. MountingInProcess is set while a view is being mounted; no other mount
/// starts until it is clear.
/// </summary>
public class UIRoot11x11 : SelravexUIRoot
{
	public static bool MountingInProcess = false;
}
