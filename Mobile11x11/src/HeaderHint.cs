/// <summary>
/// A hint of a heading: one line of text.
/// </summary>
public class HeaderHint : BaseHint
{
}
