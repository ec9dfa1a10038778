/*
 * Gives the device's UI language and region as two-letter codes, and maps the game's Language
 * values to the codes it uses.
 */
using System.Globalization;
using selrizo;

/// <summary>
/// The device's language and region, and the language codes of the game's languages.
/// </summary>
public static class PreciseLocale
{
	public static string GetLanguage()
	{
		string code = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		// The invariant culture reports iv, which becomes en.
		return code == "iv" ? "en" : code;
	}

	public static string GetRegion()
	{
		string name = CultureInfo.CurrentCulture.Name;
		// An empty culture name, which is what the invariant culture has, gives null instead of a
		// RegionInfo.
		return name.Length > 0 ? new RegionInfo(name).TwoLetterISORegionName : null;
	}

	public static string ToLanguageCode(Language language)
	{
		switch (language)
		{
			case Language.FRENCH: return "fr";
			case Language.GERMAN: return "de";
			case Language.ITALIAN: return "it";
			case Language.PORTUGUESE: return "pt";
			case Language.RUSSIAN: return "ru";
			case Language.SPANISH: return "es";
			case Language.TURKISH: return "tr";
			case Language.CHINESESIMPLIFIED: return "zh_cn";
			case Language.CHINESETRADITIONAL: return "zh_tw";
			// Every other value, English included, gives en.
			default: return "en";
		}
	}
}
