using System;
using System.Collections.Generic;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// A dialog's button: its colour (Type), its label, and the sound of its click. By default a
/// click also closes the dialog it is in. A grey button only calls the action it was greyed with.
/// </summary>
[RequireComponent(typeof(UISprite))]
[RequireComponent(typeof(UIButton))]
[RequireComponent(typeof(BoxCollider))]
public class DialogButton : MonoBehaviour
{
	public SelravexUILabel Label;
	public bool CloseDialogOnClick = true;
	public string Sound;

	private ButtonType _type;
	private List<EventDelegate> _clicksBeforeGray;

	public UIButton Button
	{
		get { return GetComponent<UIButton>(); }
	}

	public ButtonType Type
	{
		get { return _type; }
		set
		{
			_type = value;
			Button.normalSprite = value.ToString();
		}
	}

	public bool ButtonEnabled
	{
		get { return Button.isEnabled; }
		set { Button.isEnabled = value; }
	}

	public int Width
	{
		get { return GetComponent<UISprite>().width; }
		set { GetComponent<UISprite>().width = value; }
	}

	public int Height
	{
		get { return GetComponent<UISprite>().height; }
		set { GetComponent<UISprite>().height = value; }
	}

	private void Awake()
	{
		Height = 120;
		Width = 300;
		EventDelegate.Add(Button.onClick, PlaySound);
	}

	private void PlaySound()
	{
		if (!string.IsNullOrEmpty(Sound))
		{
			MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(Sound);
		}
	}

	/// <summary>The button's width fits its label, with pad on each side, and is at least minWidth.</summary>
	public void AdjustWidthToLabel(int pad, int minWidth)
	{
		Width = Mathf.Max(minWidth, Mathf.CeilToInt(Label.printedSize.x) + pad * 2);
	}

	public void SetButtonGrayScale(bool gray, Action onGrayClick)
	{
		GetComponent<UISprite>().color = gray ? Color.gray : Color.white;
		if (gray && _clicksBeforeGray == null)
		{
			_clicksBeforeGray = new List<EventDelegate>(Button.onClick);
			EventDelegate.Set(Button.onClick, () => onGrayClick());
		}
		else if (!gray && _clicksBeforeGray != null)
		{
			Button.onClick.Clear();
			Button.onClick.AddRange(_clicksBeforeGray);
			_clicksBeforeGray = null;
		}
	}
}
