using Selravex.UI;
using UnityEngine;

/// <summary>
/// The frame of a dialog: background, title, close and info buttons, the content panel and the
/// table its buttons sit in.
/// </summary>
public class BaseDialogScript : MonoBehaviour
{
	public UISprite Bg;
	public UISprite SpriteBg;
	public SelravexUILabel Title;
	public UISprite TitleSprite;
	public UIButton CloseBtn;
	public UIButton InfoBtn;
	public UIPanel ContentPanel;
	public UITable ButtonsTable;
	public GameObject ContentPreloader;
}
