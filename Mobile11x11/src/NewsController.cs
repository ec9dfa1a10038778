/*
 * Builds news entries and their buttons from YAML, keeping only entries meant for the current
 * language. NewsItem.Init filters by locale, fills the fields and, for image news, starts a
 * download through the app's coroutine runner. Ready tells when an entry can be shown.
 */
using Mobile11x11;
using Selravex.Yaml;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NewsBtn
{
	public NewsBtn(Mapping m)
	{
		// Enum names must match exactly; Enum.Parse throws on an unknown value.
		Type = (NewsBthType)Enum.Parse(typeof(NewsBthType), m.GetText("Type").text);
		Color = (ButtonType)Enum.Parse(typeof(ButtonType), m.GetText("Color").text);
		Alias = m.GetText("Alias").text;
		Path = m.GetText("Path").text;
	}

	public NewsBthType Type { get; private set; }
	public ButtonType Color { get; private set; }
	public string Alias { get; private set; }
	public string Path { get; private set; }
}

public class NewsItem
{
	public NewsItem()
	{
		Ready = false;
		Texture = null;
	}

	public int ID { get; private set; }
	public string Title { get; private set; }
	public string SubTitle { get; private set; }
	public NewsType Type { get; private set; }
	public string Text { get; private set; }
	public string ImgUrl { get; private set; }
	public long StartDate { get; private set; }
	public long EndDate { get; private set; }
	public List<NewsBtn> Buttons { get; private set; }
	public bool Ready { get; private set; }
	public Texture2D Texture { get; private set; }

	public bool Init(Mapping m)
	{
		Sequence seq = m.GetSequence("Locale");
		bool locale = false;
		foreach (Scalar sc in seq.nodesInside)
		{
			// An entry matches when any listed locale is "all" or the current language code;
			// otherwise Init returns false and leaves the item unfilled.
			if (sc.text == "all" || sc.text == PreciseLocale.ToLanguageCode(Localization.Language))
			{
				locale = true;
				break;
			}
		}

		if (!locale)
			return false;

		ID = int.Parse(m.GetText("ID").text);
		Title = m.GetText("Title").text;
		Type = (NewsType)Enum.Parse(typeof(NewsType), m.GetText("Type").text);
		switch (Type)
		{
			// Text news is ready at once; for any type other than the three shown, Ready stays
			// false.
			case NewsType.TextCenter:
			case NewsType.TextLeft:
				Text = m.GetText("Text").text;
				SubTitle = m.GetText("SubTitle").text;
				Ready = true;
				break;
			case NewsType.Image:
				ImgUrl = m.GetText("Image").text;
				// ImgUrl is a format string, and the language fills its {0} placeholder.
				GameApp.Instance.StartCoroutine(DownloadImg(string.Format(ImgUrl, PreciseLocale.GetLanguage())));
				break;
		}
		StartDate = long.Parse(m.GetText("StartDate").text);
		EndDate = long.Parse(m.GetText("EndDate").text);

		Buttons = new List<NewsBtn>();
		Sequence btns = m.GetSequence("Buttons");
		foreach (Mapping i in btns)
		{
			NewsBtn btn = new NewsBtn(i);
			Buttons.Add(btn);
		}

		return true;
	}

	IEnumerator DownloadImg(string url)
	{
		WWW www = new WWW(url);
		yield return www;

		if (www.error == null)
		{
			Texture = www.texture;
		}
		else
		{
			Debug.LogWarning("Can't download news image = " + url + " " + www.error);
		}
		// Ready is set even when the download fails, so anything waiting on Ready sees the entry
		// finish with a null Texture.
		Ready = true;
	}
}
