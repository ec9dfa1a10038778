/// <summary>
/// Relational comparison kinds, plus COMPARE_NONE for no comparison at all.
/// </summary>
public enum CompareType
{
	COMPARE_NONE,
	COMPARE_EQUAL,
	COMPARE_GREATER,
	COMPARE_GREATER_EQUAL,
	COMPARE_LESS,
	COMPARE_LESS_EQUAL
}
