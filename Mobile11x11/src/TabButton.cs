using Selravex.UI;
using UnityEngine;

/// <summary>
/// A dialog tab's button: its label, and a click that selects its tab.
/// </summary>
[RequireComponent(typeof(UISprite))]
[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(UIButton))]
public class TabButton : MonoBehaviour
{
	public SelravexUILabel Label;

	public bool Selected
	{
		set { GetComponent<UIButton>().SetState(value ? UIButtonColor.State.Pressed : UIButtonColor.State.Normal, true); }
	}
}
