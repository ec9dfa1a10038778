using UnityEngine;

namespace Selravex.UI
{
	/// <summary>
	/// A label whose text comes from a localization alias, and can be formatted with values.
	/// A Standard label shows its alias as it is written.
	/// </summary>
	public class SelravexUILabel : UILabel
	{
		public enum Types
		{
			Localized,
			LocalizationLabel,
			Standard,
			Ordinary,
			H3,
			TIMER
		}

		private string _alias;

		public Types Type = Types.Localized;
		/// <summary>Bold tags in the text are shown in the bold font.</summary>
		public bool ChangeFontForBoldTag;
		/// <summary>The atlas the text's symbols come from.</summary>
		public Object Images;
		/// <summary>How far an object laid on the label sits below its middle.</summary>
		public int DefaultObjectOffsetY;

		public string Alias
		{
			get { return _alias; }
			set
			{
				_alias = value;
				text = AliasText;
			}
		}

		/// <summary>
		/// The alias's text (or, with none, the label's own) filled with args; a label with no
		/// text to fill shows the values.
		/// </summary>
		public void Format(params object[] args)
		{
			string format = AliasText ?? text;
			text = string.IsNullOrEmpty(format) ? string.Join(" ", args) : string.Format(format, args);
		}

		/// <summary>
		/// Shows value cut to maxWidth, its end replaced by "..." when it does not fit.
		/// </summary>
		public void ClampTextWithEllipsis(string value, int maxWidth)
		{
			if (NGUIText.Measure(value, fontSize) <= maxWidth)
			{
				text = value;
				return;
			}
			string clamped = value;
			while (clamped.Length > 0 && NGUIText.Measure(clamped + "...", fontSize) > maxWidth)
			{
				clamped = clamped.Substring(0, clamped.Length - 1);
			}
			text = clamped + "...";
		}

		private string AliasText
		{
			get { return Type == Types.Standard || _alias == null ? _alias : Localization.Get(_alias).String; }
		}
	}
}
