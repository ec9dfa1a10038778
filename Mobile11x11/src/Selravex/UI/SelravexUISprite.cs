using UnityEngine;

namespace Selravex.UI
{
	public class SelravexUISprite : UISprite
	{
		private Color _colorBeforeGrayscale;
		private bool _grayscale;

		/// <summary>Shows the sprite in grey, or in its own colours again.</summary>
		public void SetGrayscale(bool grayscale)
		{
			if (grayscale == _grayscale)
			{
				return;
			}
			_grayscale = grayscale;
			if (grayscale)
			{
				_colorBeforeGrayscale = color;
				float g = color.grayscale;
				color = new Color(g, g, g, color.a);
			}
			else
			{
				color = _colorBeforeGrayscale;
			}
		}
	}
}
