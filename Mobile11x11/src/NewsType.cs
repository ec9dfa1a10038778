/// <summary>
/// News item layouts: centred text, left-aligned text, or an image.
/// </summary>
public enum NewsType
{
	TextCenter,
	TextLeft,
	Image
}
