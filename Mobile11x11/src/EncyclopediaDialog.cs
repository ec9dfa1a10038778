/// <summary>
/// The encyclopedia's article on a part of the game: its title and its text, by localization key.
/// </summary>
public static class EncyclopediaDialog
{
	public static void Show(string key)
	{
		Utils.ShowMessageDialog(key, key + "_text", true, true, true, "ok");
	}
}
