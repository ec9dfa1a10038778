using UnityEngine;

/// <summary>
/// A dialog over the whole screen: its module is a fullscreen one, so the modules under it may
/// be hidden while it shows.
/// </summary>
public class FullscreenDialog : MainDialog
{
	public GameObject content
	{
		get { return _content; }
	}

	public UIWidget contentWidget
	{
		get { return _content != null ? _content.GetComponent<UIWidget>() : null; }
	}

	protected override void Awake()
	{
		base.Awake();
		(Module as Module11x11).fullscreenModule = true;
	}
}
