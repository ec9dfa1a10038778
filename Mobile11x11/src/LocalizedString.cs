/// <summary>
/// A text looked up by Localization: its String, which it also converts to.
/// </summary>
public struct LocalizedString
{
	public string String { get; private set; }

	public LocalizedString(string text) : this()
	{
		String = text;
	}

	public static implicit operator string(LocalizedString text)
	{
		return text.String;
	}

	public override string ToString()
	{
		return String;
	}
}
