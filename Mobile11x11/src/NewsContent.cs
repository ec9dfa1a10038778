/*
 * Lays out a single news item as either a text block or an image. Awake hides all three widgets,
 * and Init turns on only the ones that the item's type needs. UpdateTexure is called separately,
 * once the image has arrived, and depends on Init having stored the item.
 */
using UnityEngine;
using Selravex.UI;
using Mobile11x11;

public class NewsContent : MonoBehaviour
{
	[SerializeField]
	private UITexture _texture;

	[SerializeField]
	private SelravexUILabel _subTitle;

	[SerializeField]
	private SelravexUILabel _text;

	private NewsItem _item;
	
	#region MonoBehaviour Lifecycle
	
	/// <summary>
	/// Every widget starts hidden, so a widget that Init does not enable never appears.
	/// </summary>
	private void Awake ()
	{
		_texture.gameObject.SetActive (false);
		_text.gameObject.SetActive (false);
		_subTitle.gameObject.SetActive (false);
	}
	
	#endregion
	
	public void Init (NewsItem item)
	{
		_item = item;
		switch (item.Type) {
		case NewsType.TextCenter:
			SetupText ();
			break;
		case NewsType.TextLeft:
			SetupText ();
			// TextLeft shares its setup with TextCenter and differs only in pinning both labels to
			// the top-left.
			_text.pivot = UIWidget.Pivot.TopLeft;
			_subTitle.pivot = UIWidget.Pivot.TopLeft;
			break;
		case NewsType.Image:
			_texture.gameObject.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Uses the item stored by Init, so it must not run before Init.
	/// </summary>
	public void UpdateTexure ()
	{
		_texture.mainTexture = _item.Texture;
	}

	private void SetupText ()
	{
		_text.gameObject.SetActive (true);
		_text.Alias = _item.Text;
		// A subtitle that is empty, null or the literal "none" leaves the subtitle label hidden.
		if (!string.IsNullOrEmpty (_item.SubTitle) && _item.SubTitle != "none") {
			_subTitle.gameObject.SetActive (true);
			_subTitle.Alias = _item.SubTitle;
		}
	}
}
