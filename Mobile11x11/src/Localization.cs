/*
 * Resolves text keys in the selected language through a dictionary that is loaded lazily. Setting
 * Language drops the dictionary and raises LanguageSwitched. The next lookup then reads the new
 * language's JSON file, falling back to the English file and then to an empty table.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The game's texts by key, in the current language, from Resources/Localization/&lt;code&gt;. A key
/// with no text gives the key itself.
/// </summary>
public static class Localization
{
	private const string FolderPath = "Localization/";

	private static Dictionary<string, string> _texts;
	private static selrizo.Language _language = selrizo.Language.ENGLISH;

	public static event Action LanguageSwitched;

	public static selrizo.Language Language
	{
		get { return _language; }
		set
		{
			_language = value;
			// Clearing the cache here is what makes the next Texts read load the new language's
			// file.
			_texts = null;
			if (LanguageSwitched != null)
			{
				LanguageSwitched();
			}
		}
	}

	public static LocalizedString Get(string key)
	{
		string text;
		// A null key skips the lookup and wraps null.
		return new LocalizedString(key != null && Texts.TryGetValue(key, out text) ? text : key);
	}

	public static string Format(string key, params object[] args)
	{
		// The localized text is used as the format string; a missing key makes the key itself the
		// format.
		return string.Format(Get(key).String, args);
	}

	private static Dictionary<string, string> Texts
	{
		get
		{
			if (_texts == null)
			{
				TextAsset file = Resources.Load<TextAsset>(FolderPath + PreciseLocale.ToLanguageCode(_language))
					?? Resources.Load<TextAsset>(FolderPath + PreciseLocale.ToLanguageCode(selrizo.Language.ENGLISH));
				_texts = file != null ? JsonConvert.DeserializeObject<Dictionary<string, string>>(file.text) : new Dictionary<string, string>();
			}
			return _texts;
		}
	}
}
