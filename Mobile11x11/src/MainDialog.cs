using System.Collections;
using System.Collections.Generic;
using Selravex;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// A dialog in a frame: a title, one content, a row of buttons, a close button and an optional
/// info button. Its background grows with the content, from MinHeight.
/// </summary>
public class MainDialog : BaseDialog
{
	public BaseDialogScript dlgScript;

	public int MinHeight = 300;
	public int MaxHeight = 1400;
	public int ButtonsPadBottom = 20;
	public int TabButtonWidth = 300;
	public string openSound = GlobalVars.SoundDialogOpen;
	public List<string> infoMenuAlias = new List<string>();

	private int _padLeft, _padRight, _padTop, _padBottom;
	private readonly List<DialogButton> _buttons = new List<DialogButton>();
	protected GameObject _content;

	public BaseDialogScript dialogScript
	{
		get { return dlgScript; }
	}

	public BaseDialogScript DialogScript
	{
		get { return dlgScript; }
	}

	public SelravexUILabel TitleLabel
	{
		get { return dlgScript.Title; }
	}

	/// <summary>The title, by its localization alias.</summary>
	public string Title
	{
		get { return dlgScript.Title.Alias; }
		set { dlgScript.Title.Type = SelravexUILabel.Types.Localized; dlgScript.Title.Alias = value; }
	}

	/// <summary>The title as it is shown.</summary>
	public string TitleText
	{
		get { return dlgScript.Title.text; }
		set { dlgScript.Title.Type = SelravexUILabel.Types.Standard; dlgScript.Title.text = value; }
	}

	protected virtual void Awake()
	{
	}

	/// <summary>Joins the frame's close and info buttons to the dialog.</summary>
	protected virtual void CreateDialog()
	{
		EventDelegate.Set(dlgScript.CloseBtn.onClick, GoBack);
		EventDelegate.Set(dlgScript.InfoBtn.onClick, ShowInfo);
		dlgScript.InfoBtn.gameObject.SetActive(false);
		dlgScript.ContentPreloader.SetActive(false);
	}

	public TM AddContent<TM>(string path) where TM : Component
	{
		GameObject content = AddContent(path);
		TM component = content.GetComponent<TM>();
		return component != null ? component : content.AddComponent<TM>();
	}

	/// <summary>The view at path becomes the dialog's content.</summary>
	protected virtual GameObject AddContent(string path)
	{
		_content = dlgScript.ContentPanel.gameObject.AddChild<Transform>(path).gameObject;
		return _content;
	}

	public void SetContentPad(int left, int right, int top, int bottom)
	{
		_padLeft = left;
		_padRight = right;
		_padTop = top;
		_padBottom = bottom;
	}

	/// <summary>The buttons go into the frame's row; a button that closes the dialog does so after its own callbacks.</summary>
	public void AddButtons(params DialogButton[] buttons)
	{
		foreach (DialogButton button in buttons)
		{
			button.transform.SetParent(dlgScript.ButtonsTable.transform, false);
			_buttons.Add(button);
			DialogButton closing = button;
			EventDelegate.Add(button.Button.onClick, () =>
			{
				if (closing.CloseDialogOnClick)
				{
					DestroyDialog();
				}
			});
		}
		dlgScript.ButtonsTable.Reposition();
	}

	public void ShowCloseButton(bool show)
	{
		dlgScript.CloseBtn.gameObject.SetActive(show);
	}

	public virtual void ShowContentPreloader()
	{
		dlgScript.ContentPreloader.SetActive(true);
	}

	public virtual void HideContentPreloader()
	{
		dlgScript.ContentPreloader.SetActive(false);
	}

	/// <summary>The background takes the content, its pads, the title and the buttons, and no less than MinHeight.</summary>
	public void UpdateSize()
	{
		Bounds content = _content != null ? NGUIMath.CalculateRelativeWidgetBounds(_content.transform) : new Bounds();
		int buttons = _buttons.Count > 0 ? _buttons[0].Height + ButtonsPadBottom : 0;
		int height = Mathf.CeilToInt(content.size.y) + _padTop + _padBottom + dlgScript.Title.height + buttons;
		dlgScript.Bg.width = Mathf.CeilToInt(content.size.x) + _padLeft + _padRight;
		dlgScript.Bg.height = Mathf.Max(MinHeight, height);
	}

	protected virtual void OnEnable()
	{
		UICamera.onScreenResize += OnScreenResize;
	}

	protected virtual void OnDisable()
	{
		UICamera.onScreenResize -= OnScreenResize;
	}

	/// <summary>The dialog takes its size again for the new screen.</summary>
	protected virtual void OnScreenResize()
	{
		UpdateSize();
	}

	/// <summary>
	/// The dialog shows at once and takes its size at the end of its first frame, so that a
	/// dialog that builds its content after base.Start() has built it.
	/// </summary>
	protected virtual void Start()
	{
		StartCoroutine(Refresh());
		if (!string.IsNullOrEmpty(openSound))
		{
			MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(openSound);
		}
		OnShow();
	}

	private IEnumerator Refresh()
	{
		yield return new WaitForEndOfFrame();
		UpdateSize();
		OnRefresh();
	}

	/// <summary>Called once the dialog has taken its size.</summary>
	protected virtual void OnRefresh()
	{
	}

	/// <summary>Called when the dialog appears.</summary>
	protected virtual void OnShow()
	{
	}

	private void ShowInfo()
	{
		MessageDialog info = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
		if (info != null)
		{
			info.Title = Title;
			info.Label.Type = SelravexUILabel.Types.Standard;
			info.Label.text = string.Join("\n", infoMenuAlias.ConvertAll(alias => Localization.Get(alias).String).ToArray());
		}
	}
}
