using UnityEngine;
using Selravex.UI;
using Mobile11x11;

/// <summary>
/// Fills the rename screen with the current team and stops the chooser from replacing it with a
/// default country, name or keyboard.
/// </summary>
public class ChangeNameContent: MonoBehaviour
{
	[SerializeField]
	private SelravexUILabel _curName = null;
	[SerializeField]
	private Flag _curFlag = null;

	public ChooseCommandContent chooseCommandContent;

	public void Init()
	{
		_curFlag.CountryID = Globals.Instance.State.Team.CountryID;
		_curName.text = Globals.Instance.State.Team.RealName;
		// Set before the chooser's Start runs, which reads these flags.
		chooseCommandContent.SetDefaultName = false;
		chooseCommandContent.ShowKeyboardOnStart = false;
		chooseCommandContent.CurrentCountryID = Globals.Instance.State.Team.CountryID;
	}
}
