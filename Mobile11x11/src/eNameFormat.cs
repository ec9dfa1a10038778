/// <summary>
/// Name display formats: full 0, short 1, or last name only 2.
/// </summary>
public enum eNameFormat : int {
	FULL_NAME = 0,
	SHORT_NAME = 1,
	LAST_NAME = 2
}
