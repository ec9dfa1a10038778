/// <summary>
/// Achievement id constants; const strings are inlined into callers at compile time.
/// </summary>
public static class pgs_constants
{
	public const string achievement_1 = "YOUR_ACHIEVEMENT_ID";
}
