/// <summary>
/// Set-piece duties a footballer can be given: free kick, corner or penalty.
/// </summary>
public enum FootballerRole {
	FreeKick, Corner, Penalty
}
