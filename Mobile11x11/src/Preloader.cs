using Selravex.UI;
using UnityEngine;

/// <summary>
/// The waiting screen over the whole UI, with a message.
/// </summary>
public class Preloader : MonoBehaviour
{
	private static Preloader _instance;

	public SelravexUILabel Label;

	public static Preloader Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = NGUITools.AddChild<Preloader>(SelravexUIRoot.Instance.gameObject);
				_instance.gameObject.SetActive(false);
			}
			return _instance;
		}
	}

	public void Show()
	{
		Show(string.Empty, null);
	}

	public void Show(string alias)
	{
		Show(alias, null);
	}

	/// <summary>Shows the waiting screen with the message alias; data is what the caller waits for, and is not shown.</summary>
	public void Show(string alias, object data)
	{
		Label.Alias = alias;
		transform.SetAsLastSibling();
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
