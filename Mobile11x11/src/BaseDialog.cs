using Selravex.UI;
using UnityEngine;

/// <summary>
/// A dialog mounted on the UI root. Dialogs mounted later lie above earlier ones
/// (DialogPanelDepth); closing one raises DIALOG_CLOSED with the dialog.
/// </summary>
public class BaseDialog : SelravexUIDialog
{
	public int DialogPanelDepth;
	public bool AlwaysOnTop;
	public bool AutoDestroyAllowed = true;
	public bool CloseOnBack = true;

	private bool _silentClose;

	/// <summary>The module the dialog is mounted as.</summary>
	public SelravexUIModule Module
	{
		get { return GetComponent<SelravexUIModule>(); }
	}

	public override void GoBack()
	{
		if (CloseOnBack)
		{
			DestroyDialog();
		}
	}

	public override void DestroyDialog()
	{
		DestroyDialog(null);
	}

	/// <summary>Closes the dialog at the end of the frame; go is what closed it.</summary>
	public virtual void DestroyDialog(GameObject go = null)
	{
		Destroy(gameObject);
	}

	/// <summary>Closes the dialog at once; a silent close raises no DIALOG_CLOSED.</summary>
	public void DestroyDialogNow(bool silent = false)
	{
		_silentClose = silent;
		DestroyImmediate(gameObject);
	}

	public void DestroyOtherDialogs()
	{
		foreach (BaseDialog dialog in SelravexUIRoot.Instance.GetModulesComponent<BaseDialog>())
		{
			if (dialog != this)
			{
				dialog.DestroyDialogNow(true);
			}
		}
	}

	/// <summary>Puts the dialog above every other one.</summary>
	public void ShowOnTop()
	{
		DialogPanelDepth = SelravexUIRoot.Instance.NextDialogDepth();
		transform.SetAsLastSibling();
		gameObject.SetActive(true);
	}

	protected virtual void OnDestroy()
	{
		if (!_silentClose)
		{
			EventManager.Instance.callEvent(InGameEvent.DIALOG_CLOSED, this);
		}
	}
}
