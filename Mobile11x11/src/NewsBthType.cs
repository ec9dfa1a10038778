/// <summary>
/// Kinds of news item button: Url, Close or In_game.
/// </summary>
public enum NewsBthType
{
	Url,
	Close,
	In_game
}
